/*
 * Starts the game from its first launch and checks the default prefs, that settings and scores
 * survive a relaunch, achievement reports, SoundManager's control of sounds by name, the Loading
 * scene's progress and tips, and the level map's locks and stars. A relaunch is played as a second
 * Play.Boot on the same temporary prefs file, which is deleted in finally whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Launch, sounds, the Loading scene, the level map and the choice of a level.</summary>
public class MenuTests
{
    [Fact]
    public void FirstLaunchSetsDefaultsPlaysMusicAndRequestsAnAd()
    {
        Play.Boot();
        // The defaults on first launch are Graphic 0, Music 1, Sound 1, and FirstTime set to
        // "Yes".
        Assert.Equal((0, 1, 1, "Yes"), (Play.Pref("Graphic"), Play.Pref("Music"), Play.Pref("Sound"), PlayerPrefs.GetString("FirstTime")));
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.True(Play.Sound("Music").isPlaying);
        Assert.Contains("interstitial requested", Play.Log.ToString());
        // Fresh prefs unlock no level, so no achievement is reported.
        Assert.DoesNotContain("ReportProgress", Play.Log.ToString());
    }

    [Fact]
    public void LaterLaunchKeepsChangedSettingsAndSumsSavedScores()
    {
        string file = Path.GetTempFileName();
        try
        {
            Play.Boot(file);
            GameManager.instance.SetMusic(0);
            GameManager.instance.SetGraphic(2);
            GameManager.instance.SetScoreLevel_1(1200);
            GameManager.instance.SetScoreLevel_20(800);
            Play.Boot(file);
            Assert.Equal((2, 0, 1), (Play.Pref("Graphic"), Play.Pref("Music"), Play.Pref("Sound")));
            // The high score is the sum of the saved level scores: 1200 + 800 = 2000.
            Assert.Equal(2000, GameManager.instance.Highscore);
        }
        finally { File.Delete(file); }
    }

    [Theory]
    [InlineData(3, "ACHIEVEMENT_ID_PLACEHOLDER_1")]
    [InlineData(10, "ACHIEVEMENT_ID_PLACEHOLDER_2")]
    [InlineData(15, "ACHIEVEMENT_ID_PLACEHOLDER_3")]
    [InlineData(20, "ACHIEVEMENT_ID_PLACEHOLDER_4")]
    public void AchievementIsReportedOnlyForItsFinishedLevel(int level, string id)
    {
        string file = Path.GetTempFileName();
        try
        {
            Play.Boot(file);
            // Every level from 2 to 20 is unlocked except the four achievement levels 3, 10, 15
            // and 20; the next line then unlocks just one of them. This proves that the unlocks of
            // other levels report nothing.
            for (int n = 2; n <= 20; n++) if (n != 3 && n != 10 && n != 15 && n != 20) PlayerPrefs.SetInt("Level_" + n, 1);
            PlayerPrefs.SetInt("Level_" + level, 1);
            Play.Boot(file);
            // The Social stub logs "ReportProgress id progress", and a progress of 100.0 prints as
            // "100".
            Assert.Equal(1, Play.Count(Play.Log.ToString(), "ReportProgress"));
            Assert.Contains("ReportProgress " + id + " 100", Play.Log.ToString());
        }
        finally { File.Delete(file); }
    }

    [Fact]
    public void SoundsArePlayedStoppedAndMutedByName()
    {
        Play.Boot();
        SoundManager.instance.PlaySound("Win");
        Assert.True(Play.Sound("Win").isPlaying);
        SoundManager.instance.stopSound("Win");
        Assert.False(Play.Sound("Win").isPlaying);
        SoundManager.instance.MuteSound("Lose");
        Assert.True(Play.Sound("Lose").mute);
        SoundManager.instance.UnMuteSound("Lose");
        Assert.False(Play.Sound("Lose").mute);
        // The lookup by name is case-sensitive: "music" matches no sound, so PlaySound throws.
        Assert.Throws<NullReferenceException>(() => SoundManager.instance.PlaySound("music"));
    }

    [Fact]
    public void LoadingShowsATipAndSwitchesOnlyAfterNinetyPercent()
    {
        Play.Boot();
        Host.Click("Canvas/Play");
        Engine.Step();
        Assert.Equal("Loading", Play.Scene);
        Slider slider = Play.Get<Slider>("Canvas/SliderLoading");
        var progress = new List<float>();
        // The loop stops after 10 frames, so a load that never finishes fails the assert instead
        // of hanging.
        while (Play.Scene == "Loading" && progress.Count < 10)
        {
            Engine.Step();
            progress.Add(slider.value);
        }
        Assert.Equal("LevelMap", Play.Scene);
        // Progress rises 0.3 per frame, and the scene switches only after 0.9 has been shown.
        Assert.Equal(new[] { 0f, 0.3f, 0.6f, 0.9f }, progress.ToArray(), (a, b) => Math.Abs(a - b) < 0.0001f);
        Assert.Equal(0.9f, progress[^1]);
    }

    [Fact]
    public void LoadingShowsEveryTipOfTheList()
    {
        Play.Boot();
        var shown = new HashSet<string>();
        // The test expects 80 loads, 0.04 s apart, to show every tip in Scenes.Tips at least once,
        // and no other text.
        for (int i = 0; i < 80; i++)
        {
            LoadManager.instance.LeadLevel("MainMenu");
            Host.Wait(0.04f);
            shown.Add(Play.Text("Canvas/TextAdvice"));
        }
        Assert.Equal(new HashSet<string>(Scenes.Tips), shown);
    }

    [Fact]
    public void MapUnlocksReachedLevelsAndShowsTheirSavedStars()
    {
        Play.Boot();
        GameManager.instance.SetStar_1(2);
        GameManager.instance.SetLevel_2(1);
        GameManager.instance.SetStar_2(3);
        GameManager.instance.SetLevel_20(1);
        GameManager.instance.SetStar_20(1);
        // Level 4 gets stars but is never unlocked, so its button stays disabled and grey, and the
        // next asserts expect none of its stars to be shown.
        GameManager.instance.SetStar_4(3);
        Play.Go("LevelMap");
        foreach (string level in new[] { "2", "20" })
        {
            Assert.True(Play.Get<Button>("Map/" + level).enabled);
            Assert.Equal(Color.white, Play.Get<Image>("Map/" + level).color);
        }
        Assert.False(Play.Get<Button>("Map/4").enabled);
        Assert.Equal(Color.grey, Play.Get<Image>("Map/4").color);
        // Each star shows only up to the saved count, so a count of 2 shows star1 and star2.
        string Stars(string level) => $"{Play.Shown(level + "/star1")} {Play.Shown(level + "/star2")} {Play.Shown(level + "/star3")}";
        Assert.Equal("True True False", Stars("Map/1"));
        Assert.Equal("True True True", Stars("Map/2"));
        Assert.Equal("True False False", Stars("Map/20"));
        Assert.Equal("False False False", Stars("Map/4"));
    }

    [Theory]
    [InlineData("Map/1", "1")]
    [InlineData("Back", "MainMenu")]
    public void EnabledMapButtonLoadsItsSceneThroughLoading(string button, string scene)
    {
        Play.Boot();
        Play.Go("LevelMap");
        // The Click sound is stopped first, so the isPlaying assert below proves that this click
        // started it.
        SoundManager.instance.stopSound("Click");
        Host.Click(button);
        Assert.True(Play.Sound("Click").isPlaying);
        Engine.Step();
        Assert.Equal("Loading", Play.Scene);
        Host.Wait(1);
        Assert.Equal(scene, Play.Scene);
    }

    [Fact]
    public void DisabledMapButtonDoesNothing()
    {
        Play.Boot();
        Play.Go("LevelMap");
        // Level 2 is locked on fresh prefs, so the click is refused and logged, and the map stays
        // the active scene.
        Host.Click("Map/2");
        Host.Wait(1);
        Assert.Equal("LevelMap", Play.Scene);
        Assert.Contains("Map/2 is not interactable", Play.Log.ToString());
    }
}
