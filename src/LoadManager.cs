using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds the scene name to load and starts the Loading scene. One instance is kept alive across
/// scene changes.
/// </summary>
public class LoadManager : MonoBehaviour
{
    public static LoadManager instance = null;
    public string levelIndex;

    // Start is called before the first frame update
    void Start()
    {
        // This runs in Start rather than Awake, so instance stays null until the first frame of
        // the scene that holds this object.
        MakeSingleten();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    // 確保只有一個實體存在
    private void MakeSingleten()
    {
        // 檢查是否有實體存在
        if(instance != null)
        {
            // 刪除現有實體
            Destroy(gameObject);
        }
        else
        {
            // 建立實體
            instance = this;

            // 切換場景時不刪除此物件
            DontDestroyOnLoad(gameObject);
        }

    }

    // 切換場景
    public void LeadLevel(string index)
    {
        // 記錄場景名稱
        levelIndex = index;

        // 開啟讀取場景
        SceneManager.LoadScene("Loading");
    }
}
