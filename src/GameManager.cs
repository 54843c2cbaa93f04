/*
 * Keeps game-wide settings and per-level progress in PlayerPrefs, and keeps one instance of this
 * object alive across scene loads. Start first claims the static instance and writes default
 * settings on a first run. It then caches the summed level scores in Highscore, reports
 * achievements for finished levels, and asks the ad script for an interstitial. Every getter and
 * setter goes straight to PlayerPrefs with a fixed key, so the stored keys, not this object's
 * fields, are the shared state. A getter for a key that was never written returns 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour {
	/// <summary>
	/// Assigned in MakeSingleten, which runs in Start rather than Awake, so it stays null until the
	/// first GameManager's Start has run.
	/// </summary>
	public static GameManager instance;

	public int score;
	/// <summary>
	/// A snapshot filled once in Start from GetFullScore; later SetScoreLevel_ calls change the
	/// stored values but not this field until Start runs again.
	/// </summary>
	public int Highscore;

	/// <summary>
	/// Start treats 1 as the default for sound and music and 0 for graphic; the value is stored as
	/// given, with no range check.
	/// </summary>
	public void SetSound(int Sound){
		PlayerPrefs.SetInt ("Sound", Sound);
	}
	public int GetSound(){
		return PlayerPrefs.GetInt ("Sound");
	}
	public void SetMusic(int Music){
		PlayerPrefs.SetInt ("Music", Music);
	}
	public int GetMusic(){
		return PlayerPrefs.GetInt ("Music");
	}

	public void SetGraphic(int Graphic){
		PlayerPrefs.SetInt ("Graphic", Graphic);
	}
	public int GetGraphic(){
		return PlayerPrefs.GetInt ("Graphic");
	}

	/// <summary>
	/// Start only compares this against "Yes"; any other stored text, or an absent key, counts as a
	/// first run.
	/// </summary>
	public void SetFirstTime(string FirstTime){
		PlayerPrefs.SetString ("FirstTime", FirstTime);
	}
	public string GetFirstTime(){
		return PlayerPrefs.GetString ("FirstTime");
	}

	/// <summary>
	/// Order matters: the singleton must be claimed before the achievement checks, because they
	/// read through GameManager.instance rather than this.
	/// </summary>
	void Start () {
		MakeSingleten ();
		// Keeps the device screen from dimming or locking while the game runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// Defaults are written only on the first run, so settings the player changed are not
		// overwritten on later launches. For example, a fresh install stores Graphic 0, Music 1,
		// Sound 1, then FirstTime "Yes".
		if (GetFirstTime () != "Yes") {
			SetGraphic (0);
			SetMusic (1);
			SetSound (1);
		}
		SetFirstTime ("Yes");

		// Sums the twenty stored level scores once per Start.
		Highscore = GetFullScore ();

		//Report with GPGS
		if (GameManager.instance.GetLevel_3() == 1) {
			// A report is made on every Start for each checked level flag equal to 1. Progress 100
			// marks the achievement complete, and the empty callback discards the success result,
			// so a failed report is simply made again on the next launch.
			Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_1", 100.0f, (bool success) => {
			});
		}

		if (GameManager.instance.GetLevel_10() == 1) {
			Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_2", 100.0f, (bool success) => {
			});
		}

		if (GameManager.instance.GetLevel_15() == 1) {
			Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_3", 100.0f, (bool success) => {
			});
		}

		if (GameManager.instance.GetLevel_20() == 1) {
			Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_4", 100.0f, (bool success) => {
			});
		}

		// Called last and unconditionally; it depends on GoogleMobileAdsDemoScript.instanceAD
		// already being set when this Start runs.
		GoogleMobileAdsDemoScript.instanceAD.RequestInterstitial();
	}

	/// <summary>
	/// Keeps the first GameManager across scene loads and removes any later copy, such as one
	/// created when the scene that holds it is loaded again.
	/// </summary>
	void MakeSingleten(){
		if (instance != null) {
			// Destroy takes effect at the end of the frame, so a duplicate still runs the rest of
			// Start, reading its level flags through the surviving instance.
			Destroy (gameObject);
		} else {
			instance = this;
			DontDestroyOnLoad (gameObject);
		}
	}

	void Update () {
	}

	/// <summary>
	/// Each level flag has its own key "Level_N". Start checks levels 3, 10, 15 and 20 against the
	/// value 1, so a caller marking one of those levels finished must pass 1 for its check to
	/// match.
	/// </summary>
	public void SetLevel_2(int isfinish){
		PlayerPrefs.SetInt ("Level_2", isfinish);
	}
	public int GetLevel_2(){
		return PlayerPrefs.GetInt ("Level_2");
	}

	public void SetLevel_3(int isfinish){
		PlayerPrefs.SetInt ("Level_3", isfinish);
	}
	public int GetLevel_3(){
		return PlayerPrefs.GetInt ("Level_3");
	}

	public void SetLevel_4(int isfinish){
		PlayerPrefs.SetInt ("Level_4", isfinish);
	}
	public int GetLevel_4(){
		return PlayerPrefs.GetInt ("Level_4");
	}

	public void SetLevel_5(int isfinish){
		PlayerPrefs.SetInt ("Level_5", isfinish);
	}
	public int GetLevel_5(){
		return PlayerPrefs.GetInt ("Level_5");
	}

	public void SetLevel_6(int isfinish){
		PlayerPrefs.SetInt ("Level_6", isfinish);
	}
	public int GetLevel_6(){
		return PlayerPrefs.GetInt ("Level_6");
	}

	public void SetLevel_7(int isfinish){
		PlayerPrefs.SetInt ("Level_7", isfinish);
	}
	public int GetLevel_7(){
		return PlayerPrefs.GetInt ("Level_7");
	}

	public void SetLevel_8(int isfinish){
		PlayerPrefs.SetInt ("Level_8", isfinish);
	}
	public int GetLevel_8(){
		return PlayerPrefs.GetInt ("Level_8");
	}

	public void SetLevel_9(int isfinish){
		PlayerPrefs.SetInt ("Level_9", isfinish);
	}
	public int GetLevel_9(){
		return PlayerPrefs.GetInt ("Level_9");
	}

	public void SetLevel_10(int isfinish){
		PlayerPrefs.SetInt ("Level_10", isfinish);
	}
	public int GetLevel_10(){
		return PlayerPrefs.GetInt ("Level_10");
	}

	public void SetLevel_11(int isfinish){
		PlayerPrefs.SetInt ("Level_11", isfinish);
	}
	public int GetLevel_11(){
		return PlayerPrefs.GetInt ("Level_11");
	}
		
	public void SetLevel_12(int isfinish){
		PlayerPrefs.SetInt ("Level_12", isfinish);
	}
	public int GetLevel_12(){
		return PlayerPrefs.GetInt ("Level_12");
	}
		
	public void SetLevel_13(int isfinish){
		PlayerPrefs.SetInt ("Level_13", isfinish);
	}
	public int GetLevel_13(){
		return PlayerPrefs.GetInt ("Level_13");
	}

	public void SetLevel_14(int isfinish){
		PlayerPrefs.SetInt ("Level_14", isfinish);
	}
	public int GetLevel_14(){
		return PlayerPrefs.GetInt ("Level_14");
	}
		
	public int GetLevel_15(){
		return PlayerPrefs.GetInt ("Level_15");
	}
	public void SetLevel_15(int isfinish){
		PlayerPrefs.SetInt ("Level_15", isfinish);
	}
		
	public int GetLevel_16(){
		return PlayerPrefs.GetInt ("Level_16");
	}
	public void SetLevel_16(int isfinish){
		PlayerPrefs.SetInt ("Level_16", isfinish);
	}
		
	public int GetLevel_17(){
		return PlayerPrefs.GetInt ("Level_17");
	}
	public void SetLevel_17(int isfinish){
		PlayerPrefs.SetInt ("Level_17", isfinish);
	}
		
	public int GetLevel_18(){
		return PlayerPrefs.GetInt ("Level_18");
	}
	public void SetLevel_18(int isfinish){
		PlayerPrefs.SetInt ("Level_18", isfinish);
	}
		
	public int GetLevel_19(){
		return PlayerPrefs.GetInt ("Level_19");
	}
	public void SetLevel_19(int isfinish){
		PlayerPrefs.SetInt ("Level_19", isfinish);
	}
		
	public int GetLevel_20(){
		return PlayerPrefs.GetInt ("Level_20");
	}
	public void SetLevel_20(int isfinish){
		PlayerPrefs.SetInt ("Level_20", isfinish);
	}

	/// <summary>
	/// Star counts are stored under keys beginning "SetStar_", not "Star_". Changing the key
	/// strings would leave existing saved stars unread, and these getters would return 0.
	/// </summary>
	public void SetStar_1(int star){
		PlayerPrefs.SetInt ("SetStar_1", star);
	}
	public int GetStar_1(){
		return PlayerPrefs.GetInt ("SetStar_1");
	}

	public void SetStar_2(int star){
		PlayerPrefs.SetInt ("SetStar_2", star);
	}
	public int GetStar_2(){
		return PlayerPrefs.GetInt ("SetStar_2");
	}

	public void SetStar_3(int star){
		PlayerPrefs.SetInt ("SetStar_3", star);
	}
	public int GetStar_3(){
		return PlayerPrefs.GetInt ("SetStar_3");
	}

	public void SetStar_4(int star){
		PlayerPrefs.SetInt ("SetStar_4", star);
	}
	public int GetStar_4(){
		return PlayerPrefs.GetInt ("SetStar_4");
	}

	public void SetStar_5(int star){
		PlayerPrefs.SetInt ("SetStar_5", star);
	}
	public int GetStar_5(){
		return PlayerPrefs.GetInt ("SetStar_5");
	}

	public void SetStar_6(int star){
		PlayerPrefs.SetInt ("SetStar_6", star);
	}
	public int GetStar_6(){
		return PlayerPrefs.GetInt ("SetStar_6");
	}

	public void SetStar_7(int star){
		PlayerPrefs.SetInt ("SetStar_7", star);
	}
	public int GetStar_7(){
		return PlayerPrefs.GetInt ("SetStar_7");
	}

	public void SetStar_8(int star){
		PlayerPrefs.SetInt ("SetStar_8", star);
	}
	public int GetStar_8(){
		return PlayerPrefs.GetInt ("SetStar_8");
	}

	public void SetStar_9(int star){
		PlayerPrefs.SetInt ("SetStar_9", star);
	}
	public int GetStar_9(){
		return PlayerPrefs.GetInt ("SetStar_9");
	}

	public void SetStar_10(int star){
		PlayerPrefs.SetInt ("SetStar_10", star);
	}
	public int GetStar_10(){
		return PlayerPrefs.GetInt ("SetStar_10");
	}

	public void SetStar_11(int star){
		PlayerPrefs.SetInt ("SetStar_11", star);
	}
	public int GetStar_11(){
		return PlayerPrefs.GetInt ("SetStar_11");
	}

	public void SetStar_12(int star){
		PlayerPrefs.SetInt ("SetStar_12", star);
	}
	public int GetStar_12(){
		return PlayerPrefs.GetInt ("SetStar_12");
	}

	public void SetStar_13(int star){
		PlayerPrefs.SetInt ("SetStar_13", star);
	}
	public int GetStar_13(){
		return PlayerPrefs.GetInt ("SetStar_13");
	}

	public void SetStar_14(int star){
		PlayerPrefs.SetInt ("SetStar_14", star);
	}
	public int GetStar_14(){
		return PlayerPrefs.GetInt ("SetStar_14");
	}

	public void SetStar_15(int star){
		PlayerPrefs.SetInt ("SetStar_15", star);
	}
	public int GetStar_15(){
		return PlayerPrefs.GetInt ("SetStar_15");
	}

	public void SetStar_16(int star){
		PlayerPrefs.SetInt ("SetStar_16", star);
	}
	public int GetStar_16(){
		return PlayerPrefs.GetInt ("SetStar_16");
	}

	public void SetStar_17(int star){
		PlayerPrefs.SetInt ("SetStar_17", star);
	}
	public int GetStar_17(){
		return PlayerPrefs.GetInt ("SetStar_17");
	}

	public void SetStar_18(int star){
		PlayerPrefs.SetInt ("SetStar_18", star);
	}
	public int GetStar_18(){
		return PlayerPrefs.GetInt ("SetStar_18");
	}

	public void SetStar_19(int star){
		PlayerPrefs.SetInt ("SetStar_19", star);
	}
	public int GetStar_19(){
		return PlayerPrefs.GetInt ("SetStar_19");
	}

	public void SetStar_20(int star){
		PlayerPrefs.SetInt ("SetStar_20", star);
	}
	public int GetStar_20(){
		return PlayerPrefs.GetInt ("SetStar_20");
	}
		
	/// <summary>
	/// Each call overwrites the stored score for that level rather than keeping the higher one. The
	/// key prefix "SetScoreLevel_" must match the keys that GetFullScore reads.
	/// </summary>
	public void SetScoreLevel_1(int score){
		PlayerPrefs.SetInt ("SetScoreLevel_1", score);
	}
	public void SetScoreLevel_2(int score){
		PlayerPrefs.SetInt ("SetScoreLevel_2", score);
	}
	public void SetScoreLevel_3(int score){
		PlayerPrefs.SetInt ("SetScoreLevel_3", score);
	}
	public void SetScoreLevel_4(int score){
		PlayerPrefs.SetInt ("SetScoreLevel_4", score);
	}
	public void SetScoreLevel_5(int score){
		PlayerPrefs.SetInt ("SetScoreLevel_5", score);
	}
	public void SetScoreLevel_6(int score){
		PlayerPrefs.SetInt ("SetScoreLevel_6", score);
	}
	public void SetScoreLevel_7(int score){
		PlayerPrefs.SetInt ("SetScoreLevel_7", score);
	}
	public void SetScoreLevel_8(int score){
		PlayerPrefs.SetInt ("SetScoreLevel_8", score);
	}
	public void SetScoreLevel_9(int score){
		PlayerPrefs.SetInt ("SetScoreLevel_9", score);
	}
	public void SetScoreLevel_10(int score){
		PlayerPrefs.SetInt ("SetScoreLevel_10", score);
	}
	public void SetScoreLevel_11(int score){
		PlayerPrefs.SetInt ("SetScoreLevel_11", score);
	}
	public void SetScoreLevel_12(int score){
		PlayerPrefs.SetInt ("SetScoreLevel_12", score);
	}
	public void SetScoreLevel_13(int score){
		PlayerPrefs.SetInt ("SetScoreLevel_13", score);
	}
	public void SetScoreLevel_14(int score){
		PlayerPrefs.SetInt ("SetScoreLevel_14", score);
	}
	public void SetScoreLevel_15(int score){
		PlayerPrefs.SetInt ("SetScoreLevel_15", score);
	}
	public void SetScoreLevel_16(int score){
		PlayerPrefs.SetInt ("SetScoreLevel_16", score);
	}
	public void SetScoreLevel_17(int score){
		PlayerPrefs.SetInt ("SetScoreLevel_17", score);
	}
	public void SetScoreLevel_18(int score){
		PlayerPrefs.SetInt ("SetScoreLevel_18", score);
	}
	public void SetScoreLevel_19(int score){
		PlayerPrefs.SetInt ("SetScoreLevel_19", score);
	}
	public void SetScoreLevel_20(int score){
		PlayerPrefs.SetInt ("SetScoreLevel_20", score);
	}

	/// <summary>
	/// Adds the twenty stored level scores, and any level never saved counts as 0. For example, if
	/// only levels 1 and 2 hold 120 and 80, the result is 200. The addition is unchecked int
	/// arithmetic, so a total beyond int.MaxValue wraps to a negative number.
	/// </summary>
	public int GetFullScore(){
		return PlayerPrefs.GetInt ("SetScoreLevel_1") +
			PlayerPrefs.GetInt ("SetScoreLevel_2") +
			PlayerPrefs.GetInt ("SetScoreLevel_3") +
			PlayerPrefs.GetInt ("SetScoreLevel_4") +
			PlayerPrefs.GetInt ("SetScoreLevel_5") +
			PlayerPrefs.GetInt ("SetScoreLevel_6") +
			PlayerPrefs.GetInt ("SetScoreLevel_7") +
			PlayerPrefs.GetInt ("SetScoreLevel_8") +
			PlayerPrefs.GetInt ("SetScoreLevel_9") +
			PlayerPrefs.GetInt ("SetScoreLevel_10") +
			PlayerPrefs.GetInt ("SetScoreLevel_11") +
			PlayerPrefs.GetInt ("SetScoreLevel_12") +
			PlayerPrefs.GetInt ("SetScoreLevel_13") +
			PlayerPrefs.GetInt ("SetScoreLevel_14") +
			PlayerPrefs.GetInt ("SetScoreLevel_15") +
			PlayerPrefs.GetInt ("SetScoreLevel_16") +
			PlayerPrefs.GetInt ("SetScoreLevel_17") +
			PlayerPrefs.GetInt ("SetScoreLevel_18") +
			PlayerPrefs.GetInt ("SetScoreLevel_19") +
			PlayerPrefs.GetInt ("SetScoreLevel_20");
	}
}
