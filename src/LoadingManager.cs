using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class LoadingManager : MonoBehaviour
{
    public static LoadingManager instance;
    public Slider sliderLoading;
    public Text AdviceText;
    public string[] Advice;
    public AsyncOperation async;

    private void Awake()
    {
    }

    // Start is called before the first frame update
    void Start()
    {
        // Random.Range with int arguments excludes the upper bound, so any tip in Advice can be
        // shown, and Advice needs at least one entry or this throws.
        AdviceText.text = Advice[Random.Range(0, Advice.Length)];
        // Reads the scene name that LeadLevel stored; this relies on LoadManager.instance
        // surviving the move into this scene.
        StartCoroutine(LoadingScreen(LoadManager.instance.levelIndex));
        
    }

    // Update is called once per frame
    void Update()
    {
        // async is set by the coroutine started in Start, which runs before the first Update, so
        // it is not null here. Unity's load progress stops at 0.9 until activation is allowed.
        sliderLoading.value = async.progress;
    }

    public IEnumerator LoadingScreen(string level)
    {
        // 匯入場景(非同步)
        async = SceneManager.LoadSceneAsync(level);
        // 先不切換場景
        async.allowSceneActivation = false;

        // With activation turned off the operation never finishes, so this loop only ends after
        // the flag is set to true below.
        while(!async.isDone)
        {
            // 讀取進度(0%~90%)

            // 檢查是否讀取到90%
            if(async.progress == 0.9f)
            {
                // Once loading reaches 0.9, allowing activation lets the operation finish and
                // switches to the new scene. The exact float compare works because Unity reports
                // 0.9 as the held value.
                async.allowSceneActivation = true;
            }

            // Waits one frame between checks so the slider can update.
            yield return null;
        }
        
        
    }
}
