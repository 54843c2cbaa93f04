/*
 * Plays whole levels through the game's own boot and its Loading scene, using the Play and Host
 * helpers, then checks on-screen text, sliders, sounds and saved prefs. StartLevel boots afresh,
 * so the captured log, the in-memory prefs and the static Player flags start empty. RunToEnd also
 * sets the score and then waits six seconds, so that the runner reaches the level's end trigger
 * with that score. Every case depends on the shared static GameManager and SoundManager instances,
 * so the cases run one at a time; test parallelization is turned off for the whole assembly.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>A level: its start, the run, charging and throwing, the end, and the ways out.</summary>
public class LevelTests
{
    static void StartLevel(string level)
    {
        Play.Boot();
        Play.Go(level);
        Assert.Equal(level, Play.Scene);
    }

    static void RunToEnd(string level, int score)
    {
        StartLevel(level);
        GameManager.instance.score = score;
        Host.Wait(6);
    }

    [Theory]
    [InlineData("1", "Music1")]
    [InlineData("4", "Music3")]
    public void LevelStartSetsTargetResetsScoreAndPlaysItsOwnMusic(string level, string music)
    {
        Play.Boot();
        GameManager.instance.score = 70;
        // The score of 70 is set before the level loads, so the assert that it reads 0 proves that
        // loading a level resets the score.
        Play.Go(level);
        Assert.Equal("Target 100", Play.Text("Canvas/TextScoreTarget"));
        Assert.Equal(100, Play.Get<Slider>("Canvas/SliderScore").maxValue);
        Assert.Equal(0, GameManager.instance.score);
        Assert.True(Play.Sound(music).isPlaying);
        Assert.False(Play.Sound("Music").isPlaying);
        foreach (string star in new[] { "star1", "star2", "star3" })
            Assert.False(Host.Find("Canvas/ResultPanel/" + star).activeSelf);
    }

    [Fact]
    public void RunnerMovesCountersFollowAndTargetPlaysOnce()
    {
        StartLevel("1");
        float x = Host.Find("Player").transform.position.x;
        Host.Wait(0.5f);
        // After half a second the runner is 1 unit further left, which is 2 units per second in
        // negative x, compared to three decimals.
        Assert.Equal(x - 1f, Host.Find("Player").transform.position.x, 3);
        Assert.Equal("5", Play.Text("Canvas/Panel/TextEggRed"));
        GameManager.instance.score = 99;
        // One frame lets the UI pick up the score; 99 stays under the target of 100, so the Target
        // sound must not play yet.
        Engine.Step();
        Assert.Equal("Score: 99", Play.Text("Canvas/TextScore"));
        Assert.Equal(99, Play.Get<Slider>("Canvas/SliderScore").value);
        Assert.False(Play.Sound("Target").isPlaying);
        GameManager.instance.score = 150;
        Host.Wait(0.1f);
        Assert.True(Play.Sound("Target").isPlaying);
        // A score of 150 is clamped to the score slider's maxValue of 100, and crossing the target
        // starts the Target sound.
        Assert.Equal(100, Play.Get<Slider>("Canvas/SliderScore").value);
        SoundManager.instance.stopSound("Target");
        Host.Wait(0.1f);
        // After the Target sound is stopped it stays silent, although the score is still 150, so
        // the sound plays only once per crossing.
        Assert.False(Play.Sound("Target").isPlaying);
    }

    [Fact]
    public void HeldThrowIsChargedAndCappedAtEight()
    {
        StartLevel("1");
        Host.Click("Canvas/Panel/ButtonRed");
        float tap = Play.LastEgg("Red").velocity.x;
        // Holding for 0.5 s charges the force slider above 4, and the resulting egg goes further
        // left than the tapped egg.
        Host.Click("Canvas/Panel/ButtonRed", 0.5f);
        Assert.True(Play.Shown("Canvas/SliderForce"));
        Assert.True(Play.Get<Slider>("Canvas/SliderForce").value > 4f);
        Rigidbody egg = Play.LastEgg("Red");
        Assert.True(egg.velocity.x < tap && tap < 0);
        Assert.Equal(Host.Find("Player/EggSpwn").transform.position.x, egg.transform.position.x);
        Assert.True(Play.Sound("Shot").isPlaying);
        Host.Click("Canvas/Panel/ButtonRed", 1.5f);
        // A 1.5 s hold would charge past the cap, so the force is held at 8, and the x velocity is
        // -100 × 8 × 0.02 = -16.
        Assert.Equal(-100f * 8 * 0.02f, Play.LastEgg("Red").velocity.x, 3);
        Engine.Step();
        // Three red eggs have been thrown (a tap, a 0.5 s hold and a 1.5 s hold), so the counter
        // reads 5 - 3 = 2.
        Assert.Equal("2", Play.Text("Canvas/Panel/TextEggRed"));
        Assert.False(Play.Shown("Canvas/SliderForce"));
        // Holding the lob button on its own throws nothing and shows no charge slider.
        Host.Click("Canvas/ButtonLob", 0.5f);
        Assert.False(Play.Shown("Canvas/SliderForce"));
    }

    [Fact]
    public void SecondFingerLobsFromTheLobSpawnUntilAPlainPress()
    {
        StartLevel("1");
        // The lob flag stands for a second finger on the lob button while the colour button is
        // held, so the charge shows on SliderLob instead of SliderForce.
        Host.Click("Canvas/Panel/ButtonBlue", 0.5f, lob: true);
        Assert.True(Play.Shown("Canvas/SliderLob"));
        Assert.False(Play.Shown("Canvas/SliderForce"));
        Assert.Equal(Color.red, Play.Get<Image>("Canvas/ButtonLob").color);
        Rigidbody egg = Play.LastEgg("Blue");
        Vector3 spawn = Host.Find("Player/EggSpwnLob").transform.position;
        Assert.Equal((spawn.x, spawn.y), (egg.transform.position.x, egg.transform.position.y));
        Assert.True(egg.velocity.y > 0 && egg.velocity.x < -2f);
        Assert.True(Play.Sound("Lob").isPlaying);
        // A plain press with no lob clears the lob state: the green egg flies flat and the lob
        // button turns white again.
        Host.Click("Canvas/Panel/ButtonGreen");
        Assert.Equal(0f, Play.LastEgg("Green").velocity.y);
        Assert.Equal(Color.white, Play.Get<Image>("Canvas/ButtonLob").color);
    }

    [Fact]
    public void SixthThrowOfAColourThrowsNothing()
    {
        StartLevel("1");
        for (int i = 0; i < 5; i++) Host.Click("Canvas/Panel/ButtonOrang");
        Rigidbody fifth = Play.LastEgg("Orange");
        // The sixth press finds the orange count at 0, so the newest orange egg is still the fifth
        // one and the counter stays at "0".
        Host.Click("Canvas/Panel/ButtonOrang");
        Engine.Step();
        Assert.Same(fifth, Play.LastEgg("Orange"));
        Assert.Equal("0", Play.Text("Canvas/Panel/TextEggOrange"));
    }

    [Theory]
    [InlineData(250, 1)]
    [InlineData(251, 2)]
    [InlineData(351, 3)]
    public void WinSavesScoreUnlocksNextLevelAndStoresStars(int score, int stars)
    {
        RunToEnd("1", score);
        Assert.Equal("You Win", Play.Text("Canvas/ResultPanel/Text"));
        Assert.True(Play.Shown("Canvas/ResultPanel/ButtonNextLevel") && Play.Shown("CameraEnd") && !Play.Shown("Camera"));
        Assert.Equal((score, 1, stars), (Play.Pref("SetScoreLevel_1"), Play.Pref("Level_2"), Play.Pref("SetStar_1")));
        Assert.Equal(stars >= 2, Play.Shown("Canvas/ResultPanel/star2"));
        Assert.Equal(stars == 3, Play.Shown("Canvas/ResultPanel/star3"));
        Assert.True(Play.Sound("Win").isPlaying);
        Assert.False(Play.Sound("Music1").isPlaying);
    }

    [Fact]
    public void LossSavesNothingAndHidesNext()
    {
        RunToEnd("1", 99);
        Assert.Equal("You Lose", Play.Text("Canvas/ResultPanel/Text"));
        Assert.False(Play.Shown("Canvas/ResultPanel/ButtonNextLevel"));
        // A score of 99 is under the target of 100, so it loses: no score, no unlock of level 2
        // and no stars are stored.
        Assert.Equal((0, 0, 0), (Play.Pref("SetScoreLevel_1"), Play.Pref("Level_2"), Play.Pref("SetStar_1")));
        Assert.True(Play.Sound("Lose").isPlaying);
    }

    [Fact]
    public void LastLevelWinSaysComingSoonAndHidesNext()
    {
        // Level 20 is the last one, so a win there stores its score and 3 stars (401 is above 350)
        // but offers no next level.
        RunToEnd("20", 401);
        Assert.Equal("New Level Coming Soon", Play.Text("Canvas/ResultPanel/Text"));
        Assert.False(Play.Shown("Canvas/ResultPanel/ButtonNextLevel"));
        Assert.Equal((401, 3), (Play.Pref("SetScoreLevel_20"), Play.Pref("SetStar_20")));
    }

    [Fact]
    public void OnlyTheEndLevelTriggerEndsTheRun()
    {
        StartLevel("1");
        // Changing the tag is enough to stop the trigger from ending the run, so the trigger is
        // matched by its tag; after 6 s the runner is still moving left.
        Host.Find("EndLevel").tag = "Untagged";
        Host.Wait(6);
        Assert.False(Play.Shown("Canvas/ResultPanel"));
        Assert.True(Host.Find("Player").GetComponent<Rigidbody>().velocity.x < 0);
    }

    [Theory]
    [InlineData("Canvas/ButtonHome")]
    [InlineData("key Escape")]
    public void HomeAndEscapeShowTheAdAndReturnToTheMenuThroughLoading(string how)
    {
        StartLevel("1");
        if (how.StartsWith("key")) Host.Run(how);
        else { Host.Click(how); Engine.Step(); }
        Assert.Contains("interstitial shown", Play.Log.ToString());
        Assert.Equal("Loading", Play.Scene);
        Host.Wait(1);
        Assert.Equal("MainMenu", Play.Scene);
    }

    [Fact]
    public void RestartShowsTheAdAndReloadsTheLevelAfresh()
    {
        StartLevel("1");
        Host.Click("Canvas/Panel/ButtonRed");
        GameManager.instance.score = 40;
        Host.Click("Canvas/ButtonRestart");
        Host.Wait(0.1f);
        Assert.Contains("interstitial shown", Play.Log.ToString());
        Assert.Equal("1", Play.Scene);
        Assert.Equal(("5", 0), (Play.Text("Canvas/Panel/TextEggRed"), GameManager.instance.score));
        // The reloaded scene holds no egg from before the restart, and the egg count and the score
        // are both back to their starting values.
        Assert.Null(Play.LastEgg("Red"));
    }

    [Theory]
    [InlineData("ButtonNextLevel", "2")]
    [InlineData("ButtonRetry", "1")]
    public void AfterAWinNextAndRetryShowTheAdAndLoadTheirLevel(string button, string level)
    {
        // A score of exactly 100 meets the target and counts as a win, so the result panel shows
        // its Next button.
        RunToEnd("1", 100);
        Host.Click("Canvas/ResultPanel/" + button);
        Host.Wait(0.1f);
        Assert.Contains("interstitial shown", Play.Log.ToString());
        Assert.Equal(level, Play.Scene);
        Assert.False(Play.Shown("Canvas/ResultPanel"));
    }
}
