using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level-select map controller: unlocks reached levels and shows earned stars when the scene
/// starts, and routes button clicks to the loading flow. It expects children named "1" to "20"
/// under this object, each with "star1" to "star3" children.
/// </summary>
public class LevelManager : MonoBehaviour
{
    /// <summary>
    /// Button objects for levels 1 to 20, found by child name in Start; the number in each field
    /// name matches the child name.
    /// </summary>
    private GameObject b1, b2, b3, b4, b5, b6, b7, b8, b9, b10, b11, b12, b13, b14, b15, b16, b17, b18, b19, b20;
    /// <summary>
    /// Star objects for each level, named startN_M for level N and star M. They are only ever
    /// switched on here, so the scene must start with all stars inactive or extra stars will show.
    /// </summary>
    private GameObject start1_1, start1_2, start1_3;
    private GameObject start2_1, start2_2, start2_3;
    private GameObject start3_1, start3_2, start3_3;
    private GameObject start4_1, start4_2, start4_3;
    private GameObject start5_1, start5_2, start5_3;
    private GameObject start6_1, start6_2, start6_3;
    private GameObject start7_1, start7_2, start7_3;
    private GameObject start8_1, start8_2, start8_3;
    private GameObject start9_1, start9_2, start9_3;
    private GameObject start10_1, start10_2, start10_3;
    private GameObject start11_1, start11_2, start11_3;
    private GameObject start12_1, start12_2, start12_3;
    private GameObject start13_1, start13_2, start13_3;
    private GameObject start14_1, start14_2, start14_3;
    private GameObject start15_1, start15_2, start15_3;
    private GameObject start16_1, start16_2, start16_3;
    private GameObject start17_1, start17_2, start17_3;
    private GameObject start18_1, start18_2, start18_3;
    private GameObject start19_1, start19_2, start19_3;
    private GameObject start20_1, start20_2, start20_3;
    // Start is called before the first frame update
    void Start()
    {
        // 取得目前物件（地圖圖片）底下所有操作按鈕物件
        //（使用相對路徑）
        b1 = gameObject.transform.Find("1").gameObject;
        // Find returns null when a child is missing, and reading .gameObject from it then throws,
        // ending Start before any later unlock or star runs. Renaming a child in the scene
        // therefore needs the string here changed too.
        b2 = gameObject.transform.Find("2").gameObject;
        b3 = gameObject.transform.Find("3").gameObject;
        b4 = gameObject.transform.Find("4").gameObject;
        b5 = gameObject.transform.Find("5").gameObject;
        b6 = gameObject.transform.Find("6").gameObject;
        b7 = gameObject.transform.Find("7").gameObject;
        b8 = gameObject.transform.Find("8").gameObject;
        b9 = gameObject.transform.Find("9").gameObject;
        b10 = gameObject.transform.Find("10").gameObject;
        b11 = gameObject.transform.Find("11").gameObject;
        b12 = gameObject.transform.Find("12").gameObject;
        b13 = gameObject.transform.Find("13").gameObject;
        b14 = gameObject.transform.Find("14").gameObject;
        b15 = gameObject.transform.Find("15").gameObject;
        b16 = gameObject.transform.Find("16").gameObject;
        b17 = gameObject.transform.Find("17").gameObject;
        b18 = gameObject.transform.Find("18").gameObject;
        b19 = gameObject.transform.Find("19").gameObject;
        b20 = gameObject.transform.Find("20").gameObject;

        // The paths are relative to this object, so "1/star1" is the star1 child of button "1".
        // The star children must keep exactly these names.
        start1_1 = gameObject.transform.Find("1/star1").gameObject;
        start1_2 = gameObject.transform.Find("1/star2").gameObject;
        start1_3 = gameObject.transform.Find("1/star3").gameObject;

        start2_1 = gameObject.transform.Find("2/star1").gameObject;
        start2_2 = gameObject.transform.Find("2/star2").gameObject;
        start2_3 = gameObject.transform.Find("2/star3").gameObject;

        start3_1 = gameObject.transform.Find("3/star1").gameObject;
        start3_2 = gameObject.transform.Find("3/star2").gameObject;
        start3_3 = gameObject.transform.Find("3/star3").gameObject;

        start4_1 = gameObject.transform.Find("4/star1").gameObject;
        start4_2 = gameObject.transform.Find("4/star2").gameObject;
        start4_3 = gameObject.transform.Find("4/star3").gameObject;

        start5_1 = gameObject.transform.Find("5/star1").gameObject;
        start5_2 = gameObject.transform.Find("5/star2").gameObject;
        start5_3 = gameObject.transform.Find("5/star3").gameObject;

        start6_1 = gameObject.transform.Find("6/star1").gameObject;
        start6_2 = gameObject.transform.Find("6/star2").gameObject;
        start6_3 = gameObject.transform.Find("6/star3").gameObject;

        start7_1 = gameObject.transform.Find("7/star1").gameObject;
        start7_2 = gameObject.transform.Find("7/star2").gameObject;
        start7_3 = gameObject.transform.Find("7/star3").gameObject;

        start8_1 = gameObject.transform.Find("8/star1").gameObject;
        start8_2 = gameObject.transform.Find("8/star2").gameObject;
        start8_3 = gameObject.transform.Find("8/star3").gameObject;

        start9_1 = gameObject.transform.Find("9/star1").gameObject;
        start9_2 = gameObject.transform.Find("9/star2").gameObject;
        start9_3 = gameObject.transform.Find("9/star3").gameObject;

        start10_1 = gameObject.transform.Find("10/star1").gameObject;
        start10_2 = gameObject.transform.Find("10/star2").gameObject;
        start10_3 = gameObject.transform.Find("10/star3").gameObject;

        start11_1 = gameObject.transform.Find("11/star1").gameObject;
        start11_2 = gameObject.transform.Find("11/star2").gameObject;
        start11_3 = gameObject.transform.Find("11/star3").gameObject;

        start12_1 = gameObject.transform.Find("12/star1").gameObject;
        start12_2 = gameObject.transform.Find("12/star2").gameObject;
        start12_3 = gameObject.transform.Find("12/star3").gameObject;

        start13_1 = gameObject.transform.Find("13/star1").gameObject;
        start13_2 = gameObject.transform.Find("13/star2").gameObject;
        start13_3 = gameObject.transform.Find("13/star3").gameObject;

        start14_1 = gameObject.transform.Find("14/star1").gameObject;
        start14_2 = gameObject.transform.Find("14/star2").gameObject;
        start14_3 = gameObject.transform.Find("14/star3").gameObject;

        start15_1 = gameObject.transform.Find("15/star1").gameObject;
        start15_2 = gameObject.transform.Find("15/star2").gameObject;
        start15_3 = gameObject.transform.Find("15/star3").gameObject;

        start16_1 = gameObject.transform.Find("16/star1").gameObject;
        start16_2 = gameObject.transform.Find("16/star2").gameObject;
        start16_3 = gameObject.transform.Find("16/star3").gameObject;

        start17_1 = gameObject.transform.Find("17/star1").gameObject;
        start17_2 = gameObject.transform.Find("17/star2").gameObject;
        start17_3 = gameObject.transform.Find("17/star3").gameObject;

        start18_1 = gameObject.transform.Find("18/star1").gameObject;
        start18_2 = gameObject.transform.Find("18/star2").gameObject;
        start18_3 = gameObject.transform.Find("18/star3").gameObject;

        start19_1 = gameObject.transform.Find("19/star1").gameObject;
        start19_2 = gameObject.transform.Find("19/star2").gameObject;
        start19_3 = gameObject.transform.Find("19/star3").gameObject;

        start20_1 = gameObject.transform.Find("20/star1").gameObject;
        start20_2 = gameObject.transform.Find("20/star2").gameObject;
        start20_3 = gameObject.transform.Find("20/star3").gameObject;

        // Level 1 has no unlock check, so its button is expected to be enabled and coloured in the
        // scene already; only its stars are set here.
        if (GameManager.instance.GetStar_1() == 1)
        {
            start1_1.SetActive(true);
        }

        // The star checks use separate ifs rather than else-if, but the values are mutually
        // exclusive, so at most one branch runs. A count of 0 or anything above 3 shows no stars.
        if (GameManager.instance.GetStar_1() == 2)
        {
            start1_1.SetActive(true);
            start1_2.SetActive(true);
        }

        if (GameManager.instance.GetStar_1() == 3)
        {
            start1_1.SetActive(true);
            start1_2.SetActive(true);
            start1_3.SetActive(true);
        }

        // A level is unlocked only when GetLevel_N returns exactly 1; any other value leaves the
        // button disabled and tinted as set up in the scene. Stars for a locked level are never
        // shown, even if a star count is stored.
        if (GameManager.instance.GetLevel_2() == 1)
        {
            // 解除點選控制
            b2.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b2.GetComponent<Image>().color = Color.white;

            // Each branch switches on every star up to the count, e.g. a count of 2 enables star1
            // and star2 and leaves star3 as it is in the scene.
            if (GameManager.instance.GetStar_2() == 1)
            {
                start2_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_2() == 2)
            {
                start2_1.SetActive(true);
                start2_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_2() == 3)
            {
                start2_1.SetActive(true);
                start2_2.SetActive(true);
                start2_3.SetActive(true);
            }
        }
        
        // Levels 3 to 20 repeat the level 2 pattern with their own GetLevel_N and GetStar_N; a
        // change to the unlock or star rule must be made in every block.
        if (GameManager.instance.GetLevel_3() == 1)
        {
            // 解除點選控制
            b3.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b3.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_3() == 1)
            {
                start3_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_3() == 2)
            {
                start3_1.SetActive(true);
                start3_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_3() == 3)
            {
                start3_1.SetActive(true);
                start3_2.SetActive(true);
                start3_3.SetActive(true);
            }
        }

        if (GameManager.instance.GetLevel_4() == 1)
        {
            // 解除點選控制
            b4.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b4.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_4() == 1)
            {
                start4_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_4() == 2)
            {
                start4_1.SetActive(true);
                start4_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_4() == 3)
            {
                start4_1.SetActive(true);
                start4_2.SetActive(true);
                start4_3.SetActive(true);
            }
        }

        if (GameManager.instance.GetLevel_5() == 1)
        {
            // 解除點選控制
            b5.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b5.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_5() == 1)
            {
                start5_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_5() == 2)
            {
                start5_1.SetActive(true);
                start5_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_5() == 3)
            {
                start5_1.SetActive(true);
                start5_2.SetActive(true);
                start5_3.SetActive(true);
            }
        }

        if (GameManager.instance.GetLevel_6() == 1)
        {
            // 解除點選控制
            b6.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b6.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_6() == 1)
            {
                start6_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_6() == 2)
            {
                start6_1.SetActive(true);
                start6_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_6() == 3)
            {
                start6_1.SetActive(true);
                start6_2.SetActive(true);
                start6_3.SetActive(true);
            }
        }

        if (GameManager.instance.GetLevel_7() == 1)
        {
            // 解除點選控制
            b7.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b7.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_7() == 1)
            {
                start7_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_7() == 2)
            {
                start7_1.SetActive(true);
                start7_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_7() == 3)
            {
                start7_1.SetActive(true);
                start7_2.SetActive(true);
                start7_3.SetActive(true);
            }
        }

        if (GameManager.instance.GetLevel_8() == 1)
        {
            // 解除點選控制
            b8.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b8.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_8() == 1)
            {
                start8_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_8() == 2)
            {
                start8_1.SetActive(true);
                start8_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_8() == 3)
            {
                start8_1.SetActive(true);
                start8_2.SetActive(true);
                start8_3.SetActive(true);
            }
        }

        if (GameManager.instance.GetLevel_9() == 1)
        {
            // 解除點選控制
            b9.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b9.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_9() == 1)
            {
                start9_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_9() == 2)
            {
                start9_1.SetActive(true);
                start9_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_9() == 3)
            {
                start9_1.SetActive(true);
                start9_2.SetActive(true);
                start9_3.SetActive(true);
            }
        }

        if (GameManager.instance.GetLevel_10() == 1)
        {
            // 解除點選控制
            b10.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b10.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_10() == 1)
            {
                start10_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_10() == 2)
            {
                start10_1.SetActive(true);
                start10_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_10() == 3)
            {
                start10_1.SetActive(true);
                start10_2.SetActive(true);
                start10_3.SetActive(true);
            }
        }

        if (GameManager.instance.GetLevel_11() == 1)
        {
            // 解除點選控制
            b11.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b11.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_11() == 1)
            {
                start11_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_11() == 2)
            {
                start11_1.SetActive(true);
                start11_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_11() == 3)
            {
                start11_1.SetActive(true);
                start11_2.SetActive(true);
                start11_3.SetActive(true);
            }
        }

        if (GameManager.instance.GetLevel_12() == 1)
        {
            // 解除點選控制
            b12.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b12.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_12() == 1)
            {
                start12_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_12() == 2)
            {
                start12_1.SetActive(true);
                start12_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_12() == 3)
            {
                start12_1.SetActive(true);
                start12_2.SetActive(true);
                start12_3.SetActive(true);
            }
        }

        if (GameManager.instance.GetLevel_13() == 1)
        {
            // 解除點選控制
            b13.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b13.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_13() == 1)
            {
                start13_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_13() == 2)
            {
                start13_1.SetActive(true);
                start13_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_13() == 3)
            {
                start13_1.SetActive(true);
                start13_2.SetActive(true);
                start13_3.SetActive(true);
            }
        }

        if (GameManager.instance.GetLevel_14() == 1)
        {
            // 解除點選控制
            b14.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b14.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_14() == 1)
            {
                start14_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_14() == 2)
            {
                start14_1.SetActive(true);
                start14_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_14() == 3)
            {
                start14_1.SetActive(true);
                start14_2.SetActive(true);
                start14_3.SetActive(true);
            }
        }

        if (GameManager.instance.GetLevel_15() == 1)
        {
            // 解除點選控制
            b15.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b15.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_15() == 1)
            {
                start15_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_15() == 2)
            {
                start15_1.SetActive(true);
                start15_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_15() == 3)
            {
                start15_1.SetActive(true);
                start15_2.SetActive(true);
                start15_3.SetActive(true);
            }
        }

        if (GameManager.instance.GetLevel_16() == 1)
        {
            // 解除點選控制
            b16.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b16.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_16() == 1)
            {
                start16_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_16() == 2)
            {
                start16_1.SetActive(true);
                start16_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_16() == 3)
            {
                start16_1.SetActive(true);
                start16_2.SetActive(true);
                start16_3.SetActive(true);
            }
        }

        if (GameManager.instance.GetLevel_17() == 1)
        {
            // 解除點選控制
            b17.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b17.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_17() == 1)
            {
                start17_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_17() == 2)
            {
                start17_1.SetActive(true);
                start17_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_17() == 3)
            {
                start17_1.SetActive(true);
                start17_2.SetActive(true);
                start17_3.SetActive(true);
            }
        }

        if (GameManager.instance.GetLevel_18() == 1)
        {
            // 解除點選控制
            b18.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b18.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_18() == 1)
            {
                start18_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_18() == 2)
            {
                start18_1.SetActive(true);
                start18_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_18() == 3)
            {
                start18_1.SetActive(true);
                start18_2.SetActive(true);
                start18_3.SetActive(true);
            }
        }

        if (GameManager.instance.GetLevel_19() == 1)
        {
            // 解除點選控制
            b19.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b19.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_19() == 1)
            {
                start19_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_19() == 2)
            {
                start19_1.SetActive(true);
                start19_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_19() == 3)
            {
                start19_1.SetActive(true);
                start19_2.SetActive(true);
                start19_3.SetActive(true);
            }
        }

        if (GameManager.instance.GetLevel_20() == 1)
        {
            // 解除點選控制
            b20.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b20.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_20() == 1)
            {
                start20_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_20() == 2)
            {
                start20_1.SetActive(true);
                start20_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_20() == 3)
            {
                start20_1.SetActive(true);
                start20_2.SetActive(true);
                start20_3.SetActive(true);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Called by each map button with that button's object; the object's name picks the target
    /// scene, so the button names must match scene names. The click sound plays before the name
    /// check, so it also plays for a name that matches no branch, and nothing loads in that case.
    /// </summary>
    public void SelectLevel(Object ob)
    {
        
        // The sound is started before LeadLevel, which loads the Loading scene straight away. It
        // is only heard if the sound manager outlives the scene change.
        SoundManager.instance.PlaySound("Click");

        // 檢查是哪個按鈕觸發
        if (ob.name == "Back")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("MainMenu");
        }    
        else if (ob.name == "1")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("1");
        }
        else if (ob.name == "2")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("2");
        }
        else if (ob.name == "3")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("3");
        }
        else if (ob.name == "4")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("4");
        }
        else if (ob.name == "5")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("5");
        }
        else if (ob.name == "6")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("6");
        }
        else if (ob.name == "7")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("7");
        }
        else if (ob.name == "8")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("8");
        }
        else if (ob.name == "9")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("9");
        }
        else if (ob.name == "10")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("10");
        }
        else if (ob.name == "11")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("11");
        }
        else if (ob.name == "12")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("12");
        }
        else if (ob.name == "13")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("13");
        }
        else if (ob.name == "14")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("14");
        }
        else if (ob.name == "15")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("15");
        }
        else if (ob.name == "16")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("16");
        }
        else if (ob.name == "17")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("17");
        }
        else if (ob.name == "18")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("18");
        }
        else if (ob.name == "19")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("19");
        }
        else if (ob.name == "20")
        {
            // 切換場景
            LoadManager.instance.LeadLevel("20");
        }
    }
}
