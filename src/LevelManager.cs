/*
 * Builds the level-select map from saved progress and sends button clicks into the loading flow.
 * Start looks up twenty child buttons named "1" to "20" and three star children under each. It
 * then asks GameManager for each level's unlock flag and star count: level 1 always shows its
 * stars, while levels 2 to 20 become clickable and show stars only when their flag is 1.
 * SelectLevel plays a click sound and passes the clicked object's name to LoadManager.LeadLevel,
 * which stores it and opens the "Loading" scene. LoadingManager in that scene then loads the named
 * scene asynchronously.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
    /// <summary>
    /// Level buttons filled in Start from the direct children named "1" to "20"; index N matches
    /// level N and the scene name that SelectLevel loads for it.
    /// </summary>
    private GameObject b1, b2, b3, b4, b5, b6, b7, b8, b9, b10, b11, b12, b13, b14, b15, b16, b17, b18, b19, b20;
    /// <summary>
    /// Star objects for each level, named starN_M for level N and star M. They are only ever
    /// switched on here, so the scene must start with all stars inactive or extra stars will show.
    /// </summary>
    private GameObject star1_1, star1_2, star1_3;
    private GameObject star2_1, star2_2, star2_3;
    private GameObject star3_1, star3_2, star3_3;
    private GameObject star4_1, star4_2, star4_3;
    private GameObject star5_1, star5_2, star5_3;
    private GameObject star6_1, star6_2, star6_3;
    private GameObject star7_1, star7_2, star7_3;
    private GameObject star8_1, star8_2, star8_3;
    private GameObject star9_1, star9_2, star9_3;
    private GameObject star10_1, star10_2, star10_3;
    private GameObject star11_1, star11_2, star11_3;
    private GameObject star12_1, star12_2, star12_3;
    private GameObject star13_1, star13_2, star13_3;
    private GameObject star14_1, star14_2, star14_3;
    private GameObject star15_1, star15_2, star15_3;
    private GameObject star16_1, star16_2, star16_3;
    private GameObject star17_1, star17_2, star17_3;
    private GameObject star18_1, star18_2, star18_3;
    private GameObject star19_1, star19_2, star19_3;
    private GameObject star20_1, star20_2, star20_3;
    // Start is called before the first frame update
    void Start()
    {
        // 取得目前物件（地圖圖片）底下所有操作按鈕物件
        //（使用相對路徑）
        b1 = gameObject.transform.Find("1").gameObject;
        // Transform.Find returns null when no child has that name, so a missing or renamed child
        // makes the .gameObject access throw a NullReferenceException. That stops the rest of
        // Start and leaves every later level locked and starless. A plain name like "2" matches
        // only a direct child of this object, not a deeper descendant.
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

        // Paths like "1/star1" step from this object into the child named "1" and then into its
        // child "star1", so each level button must hold its own star1, star2 and star3. The star
        // number is the order in which they light up, with star1 first.
        star1_1 = gameObject.transform.Find("1/star1").gameObject;
        star1_2 = gameObject.transform.Find("1/star2").gameObject;
        star1_3 = gameObject.transform.Find("1/star3").gameObject;

        star2_1 = gameObject.transform.Find("2/star1").gameObject;
        star2_2 = gameObject.transform.Find("2/star2").gameObject;
        star2_3 = gameObject.transform.Find("2/star3").gameObject;

        star3_1 = gameObject.transform.Find("3/star1").gameObject;
        star3_2 = gameObject.transform.Find("3/star2").gameObject;
        star3_3 = gameObject.transform.Find("3/star3").gameObject;

        star4_1 = gameObject.transform.Find("4/star1").gameObject;
        star4_2 = gameObject.transform.Find("4/star2").gameObject;
        star4_3 = gameObject.transform.Find("4/star3").gameObject;

        star5_1 = gameObject.transform.Find("5/star1").gameObject;
        star5_2 = gameObject.transform.Find("5/star2").gameObject;
        star5_3 = gameObject.transform.Find("5/star3").gameObject;

        star6_1 = gameObject.transform.Find("6/star1").gameObject;
        star6_2 = gameObject.transform.Find("6/star2").gameObject;
        star6_3 = gameObject.transform.Find("6/star3").gameObject;

        star7_1 = gameObject.transform.Find("7/star1").gameObject;
        star7_2 = gameObject.transform.Find("7/star2").gameObject;
        star7_3 = gameObject.transform.Find("7/star3").gameObject;

        star8_1 = gameObject.transform.Find("8/star1").gameObject;
        star8_2 = gameObject.transform.Find("8/star2").gameObject;
        star8_3 = gameObject.transform.Find("8/star3").gameObject;

        star9_1 = gameObject.transform.Find("9/star1").gameObject;
        star9_2 = gameObject.transform.Find("9/star2").gameObject;
        star9_3 = gameObject.transform.Find("9/star3").gameObject;

        star10_1 = gameObject.transform.Find("10/star1").gameObject;
        star10_2 = gameObject.transform.Find("10/star2").gameObject;
        star10_3 = gameObject.transform.Find("10/star3").gameObject;

        star11_1 = gameObject.transform.Find("11/star1").gameObject;
        star11_2 = gameObject.transform.Find("11/star2").gameObject;
        star11_3 = gameObject.transform.Find("11/star3").gameObject;

        star12_1 = gameObject.transform.Find("12/star1").gameObject;
        star12_2 = gameObject.transform.Find("12/star2").gameObject;
        star12_3 = gameObject.transform.Find("12/star3").gameObject;

        star13_1 = gameObject.transform.Find("13/star1").gameObject;
        star13_2 = gameObject.transform.Find("13/star2").gameObject;
        star13_3 = gameObject.transform.Find("13/star3").gameObject;

        star14_1 = gameObject.transform.Find("14/star1").gameObject;
        star14_2 = gameObject.transform.Find("14/star2").gameObject;
        star14_3 = gameObject.transform.Find("14/star3").gameObject;

        star15_1 = gameObject.transform.Find("15/star1").gameObject;
        star15_2 = gameObject.transform.Find("15/star2").gameObject;
        star15_3 = gameObject.transform.Find("15/star3").gameObject;

        star16_1 = gameObject.transform.Find("16/star1").gameObject;
        star16_2 = gameObject.transform.Find("16/star2").gameObject;
        star16_3 = gameObject.transform.Find("16/star3").gameObject;

        star17_1 = gameObject.transform.Find("17/star1").gameObject;
        star17_2 = gameObject.transform.Find("17/star2").gameObject;
        star17_3 = gameObject.transform.Find("17/star3").gameObject;

        star18_1 = gameObject.transform.Find("18/star1").gameObject;
        star18_2 = gameObject.transform.Find("18/star2").gameObject;
        star18_3 = gameObject.transform.Find("18/star3").gameObject;

        star19_1 = gameObject.transform.Find("19/star1").gameObject;
        star19_2 = gameObject.transform.Find("19/star2").gameObject;
        star19_3 = gameObject.transform.Find("19/star3").gameObject;

        star20_1 = gameObject.transform.Find("20/star1").gameObject;
        star20_2 = gameObject.transform.Find("20/star2").gameObject;
        star20_3 = gameObject.transform.Find("20/star3").gameObject;

        // Level 1 has no unlock check, so its stars always follow GetStar_1 and its button keeps
        // whatever state the scene gives it. GameManager.instance must already be assigned when
        // Start runs, or this call throws. The three ifs are independent equality tests: a count
        // of 2 fails the first and third tests and lights star1_1 and star1_2, while 0 or any
        // value above 3 matches none and leaves all three stars off.
        if (GameManager.instance.GetStar_1() == 1)
        {
            star1_1.SetActive(true);
        }

        // Each branch switches on every star up to its count rather than only the newest one,
        // because the branch for a smaller count does not run when the value is larger.
        if (GameManager.instance.GetStar_1() == 2)
        {
            star1_1.SetActive(true);
            star1_2.SetActive(true);
        }

        if (GameManager.instance.GetStar_1() == 3)
        {
            star1_1.SetActive(true);
            star1_2.SetActive(true);
            star1_3.SetActive(true);
        }

        // Level 2 is unlocked only when GetLevel_2 returns exactly 1. Any other value skips the
        // whole block, so the button stays as the scene authored it and its stars stay hidden even
        // if GetStar_2 reports a nonzero count.
        if (GameManager.instance.GetLevel_2() == 1)
        {
            // 解除點選控制
            b2.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b2.GetComponent<Image>().color = Color.white;

            // The star tests sit inside the unlock check, so level 2's star count is read only
            // once the level is known to be unlocked.
            if (GameManager.instance.GetStar_2() == 1)
            {
                star2_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_2() == 2)
            {
                star2_1.SetActive(true);
                star2_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_2() == 3)
            {
                star2_1.SetActive(true);
                star2_2.SetActive(true);
                star2_3.SetActive(true);
            }
        }
        
        // Level 3 follows the level 2 pattern. Enabling the Button component lets it receive
        // clicks, and setting the Image color to white shows the sprite untinted, because
        // Image.color multiplies the sprite's colors.
        if (GameManager.instance.GetLevel_3() == 1)
        {
            // 解除點選控制
            b3.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b3.GetComponent<Image>().color = Color.white;

            // If GetStar_3 returns 1, only this branch matches, so star3_1 is the single star
            // shown and star3_2 and star3_3 stay inactive.
            if (GameManager.instance.GetStar_3() == 1)
            {
                star3_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_3() == 2)
            {
                star3_1.SetActive(true);
                star3_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_3() == 3)
            {
                star3_1.SetActive(true);
                star3_2.SetActive(true);
                star3_3.SetActive(true);
            }
        }

        // The flag is compared with 1 exactly, so a saved value of 2 would leave level 4 locked
        // just as 0 would.
        if (GameManager.instance.GetLevel_4() == 1)
        {
            // 解除點選控制
            b4.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b4.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_4() == 1)
            {
                star4_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_4() == 2)
            {
                star4_1.SetActive(true);
                star4_2.SetActive(true);
            }

            // A count of 3 matches only this branch, which lights all three stars for level 4 by
            // itself.
            if (GameManager.instance.GetStar_4() == 3)
            {
                star4_1.SetActive(true);
                star4_2.SetActive(true);
                star4_3.SetActive(true);
            }
        }

        // Each level is unlocked from its own flag alone. No block looks at another level's state,
        // so level 5 can show as unlocked even when level 4's flag is not 1.
        if (GameManager.instance.GetLevel_5() == 1)
        {
            // 解除點選控制
            b5.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b5.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_5() == 1)
            {
                star5_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_5() == 2)
            {
                star5_1.SetActive(true);
                star5_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_5() == 3)
            {
                star5_1.SetActive(true);
                star5_2.SetActive(true);
                star5_3.SetActive(true);
            }
        }

        // Each block runs once per Start and nothing here re-locks a level. Because Update is
        // empty, progress that changes while this scene stays loaded does not appear until Start
        // runs again on a newly loaded instance.
        if (GameManager.instance.GetLevel_6() == 1)
        {
            // 解除點選控制
            b6.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b6.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_6() == 1)
            {
                star6_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_6() == 2)
            {
                star6_1.SetActive(true);
                star6_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_6() == 3)
            {
                star6_1.SetActive(true);
                star6_2.SetActive(true);
                star6_3.SetActive(true);
            }
        }

        // GetLevel_7 and GetStar_7 are called again for every test, up to four calls for this
        // level. Their results must stay the same during Start for only one star branch to apply.
        if (GameManager.instance.GetLevel_7() == 1)
        {
            // 解除點選控制
            b7.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b7.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_7() == 1)
            {
                star7_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_7() == 2)
            {
                star7_1.SetActive(true);
                star7_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_7() == 3)
            {
                star7_1.SetActive(true);
                star7_2.SetActive(true);
                star7_3.SetActive(true);
            }
        }

        // When a block is copied for another level, the button field, the unlock getter, the star
        // getter and all three star fields must change together. A single stale number would
        // unlock or light the wrong level.
        if (GameManager.instance.GetLevel_8() == 1)
        {
            // 解除點選控制
            b8.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b8.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_8() == 1)
            {
                star8_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_8() == 2)
            {
                star8_1.SetActive(true);
                star8_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_8() == 3)
            {
                star8_1.SetActive(true);
                star8_2.SetActive(true);
                star8_3.SetActive(true);
            }
        }

        // The Image color is overwritten here, not blended, so any locked look must come from the
        // scene's own tint. White simply replaces it.
        if (GameManager.instance.GetLevel_9() == 1)
        {
            // 解除點選控制
            b9.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b9.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_9() == 1)
            {
                star9_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_9() == 2)
            {
                star9_1.SetActive(true);
                star9_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_9() == 3)
            {
                star9_1.SetActive(true);
                star9_2.SetActive(true);
                star9_3.SetActive(true);
            }
        }

        // The lookups for level 10 use the strings "10" and "10/star1" to "10/star3", which must
        // match the child names exactly.
        if (GameManager.instance.GetLevel_10() == 1)
        {
            // 解除點選控制
            b10.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b10.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_10() == 1)
            {
                star10_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_10() == 2)
            {
                star10_1.SetActive(true);
                star10_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_10() == 3)
            {
                star10_1.SetActive(true);
                star10_2.SetActive(true);
                star10_3.SetActive(true);
            }
        }

        // GetComponent<Button>() and GetComponent<Image>() must find those components on the
        // button object itself. If either is missing, the member access throws and the levels
        // after this one are never processed.
        if (GameManager.instance.GetLevel_11() == 1)
        {
            // 解除點選控制
            b11.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b11.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_11() == 1)
            {
                star11_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_11() == 2)
            {
                star11_1.SetActive(true);
                star11_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_11() == 3)
            {
                star11_1.SetActive(true);
                star11_2.SetActive(true);
                star11_3.SetActive(true);
            }
        }

        // Traced example: with GetLevel_12 at 1 and GetStar_12 at 2, the button is enabled and
        // untinted, star12_1 and star12_2 appear, and star12_3 stays off.
        if (GameManager.instance.GetLevel_12() == 1)
        {
            // 解除點選控制
            b12.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b12.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_12() == 1)
            {
                star12_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_12() == 2)
            {
                star12_1.SetActive(true);
                star12_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_12() == 3)
            {
                star12_1.SetActive(true);
                star12_2.SetActive(true);
                star12_3.SetActive(true);
            }
        }

        // A level that is unlocked but has no stars yet, with GetStar_13 returning 0, ends up
        // clickable and white with no stars.
        if (GameManager.instance.GetLevel_13() == 1)
        {
            // 解除點選控制
            b13.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b13.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_13() == 1)
            {
                star13_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_13() == 2)
            {
                star13_1.SetActive(true);
                star13_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_13() == 3)
            {
                star13_1.SetActive(true);
                star13_2.SetActive(true);
                star13_3.SetActive(true);
            }
        }

        // The unlock flag and the star count are separate values from GameManager, and neither is
        // derived from the other here. A level with stars but a flag other than 1 therefore still
        // appears locked.
        if (GameManager.instance.GetLevel_14() == 1)
        {
            // 解除點選控制
            b14.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b14.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_14() == 1)
            {
                star14_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_14() == 2)
            {
                star14_1.SetActive(true);
                star14_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_14() == 3)
            {
                star14_1.SetActive(true);
                star14_2.SetActive(true);
                star14_3.SetActive(true);
            }
        }

        // Level 15 uses the same steps; the star branches only ever turn objects on, so their
        // order among themselves does not change the outcome.
        if (GameManager.instance.GetLevel_15() == 1)
        {
            // 解除點選控制
            b15.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b15.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_15() == 1)
            {
                star15_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_15() == 2)
            {
                star15_1.SetActive(true);
                star15_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_15() == 3)
            {
                star15_1.SetActive(true);
                star15_2.SetActive(true);
                star15_3.SetActive(true);
            }
        }

        // For level 16, a star count of 3 saved for a locked level stays invisible until its flag
        // becomes 1 and this scene's Start runs again.
        if (GameManager.instance.GetLevel_16() == 1)
        {
            // 解除點選控制
            b16.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b16.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_16() == 1)
            {
                star16_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_16() == 2)
            {
                star16_1.SetActive(true);
                star16_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_16() == 3)
            {
                star16_1.SetActive(true);
                star16_2.SetActive(true);
                star16_3.SetActive(true);
            }
        }

        // Level 17 keeps the same unlock-then-stars order; the Button and Image changes touch the
        // button itself, and the star branches touch its children.
        if (GameManager.instance.GetLevel_17() == 1)
        {
            // 解除點選控制
            b17.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b17.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_17() == 1)
            {
                star17_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_17() == 2)
            {
                star17_1.SetActive(true);
                star17_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_17() == 3)
            {
                star17_1.SetActive(true);
                star17_2.SetActive(true);
                star17_3.SetActive(true);
            }
        }

        // For level 18, a flag of 1 with a star count of 5 leaves the button enabled and white but
        // shows no stars, since only 1, 2 and 3 are matched.
        if (GameManager.instance.GetLevel_18() == 1)
        {
            // 解除點選控制
            b18.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b18.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_18() == 1)
            {
                star18_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_18() == 2)
            {
                star18_1.SetActive(true);
                star18_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_18() == 3)
            {
                star18_1.SetActive(true);
                star18_2.SetActive(true);
                star18_3.SetActive(true);
            }
        }

        // Level 19 repeats the pattern; each level reads only its own GameManager getters.
        if (GameManager.instance.GetLevel_19() == 1)
        {
            // 解除點選控制
            b19.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b19.GetComponent<Image>().color = Color.white;

            if (GameManager.instance.GetStar_19() == 1)
            {
                star19_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_19() == 2)
            {
                star19_1.SetActive(true);
                star19_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_19() == 3)
            {
                star19_1.SetActive(true);
                star19_2.SetActive(true);
                star19_3.SetActive(true);
            }
        }

        // Level 20 is the last block and nothing checks beyond it. A further level needs a new
        // child, new fields, new getters, a new block here and a new branch in SelectLevel.
        if (GameManager.instance.GetLevel_20() == 1)
        {
            // 解除點選控制
            b20.GetComponent<Button>().enabled = true;
            // 解除按鈕圖片
            b20.GetComponent<Image>().color = Color.white;

            // This is the last star check, and Start ends after it. From here on, the map stays as
            // set for the rest of the scene.
            if (GameManager.instance.GetStar_20() == 1)
            {
                star20_1.SetActive(true);
            }

            if (GameManager.instance.GetStar_20() == 2)
            {
                star20_1.SetActive(true);
                star20_2.SetActive(true);
            }

            if (GameManager.instance.GetStar_20() == 3)
            {
                star20_1.SetActive(true);
                star20_2.SetActive(true);
                star20_3.SetActive(true);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Only the passed object's name is used. "Back" maps to the scene "MainMenu", and "1" to "20"
    /// pass through unchanged as scene names: button "7" leads to LeadLevel("7"), so levelIndex
    /// becomes "7", and the Loading scene then loads scene "7". A name matching no branch does
    /// nothing beyond the click sound. No progress check happens here, so a locked level is blocked
    /// only by its disabled Button component. LoadManager.instance is set in LoadManager's Start
    /// and kept across loads by DontDestroyOnLoad.
    /// </summary>
    public void SelectLevel(Object ob)
    {
        
        // The sound plays before the name is checked, so an unmatched object still clicks.
        // SoundManager.instance must be set, or this line throws before any scene change.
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
