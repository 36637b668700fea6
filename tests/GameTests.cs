using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, as in Unity.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each job, played through the example's scenes and commands.</summary>
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each one starts at the splash with timeScale 1
    /// and no PlayerPrefs keys.
    /// </summary>
    public GameTests() => Program.Start();

    static string Scene => SceneManager.GetActiveScene().name;
    static Transform Player => Program.Player.transform;
    /// <summary>
    /// attempts is a static field of the level's class, so it is read with a null instance, as
    /// Status reads it.
    /// </summary>
    static int Bricks => (int)Program.Level.GetType().GetField("attempts").GetValue(null);
    static bool Animation(string name) => Program.Player.GetComponent<Animator>().GetBool(name);

    static void Play(params string[] commands)
    {
        foreach (var command in commands)
        {
            // A refused command returns its reason instead of null, so a press on a hidden or
            // switched-off button fails the test.
            Assert.Null(Program.Run(command));
        }
    }

    static void ThrowAllOfLevel2sBricks()
    {
        Play("load Level2");
        // Each press is followed by 1.2 s, longer than the 1.15 s after which the press test finds
        // the button working again, so none of the 13 presses is refused.
        for (int throws = 0; throws < 13; throws++)
        {
            Play("hitButton", "wait 1.2");
        }
    }

    [Fact]
    public void SplashShowsTheBannerAndLoadsTheMenuAfterThreeAndAHalfSeconds()
    {
        Play("wait 3.4");
        Assert.Equal("Splash", Scene);
        Assert.True(AdmobAddsCalling.bannerView.IsShown);
        Play("wait 0.2");
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void HoldingForwardRunsTenUnitsASecondAndTheTouchAreasTurnTwentyDegrees()
    {
        // One second is 60 frames of 1/60 s, so ten units a second puts z at 10 to two decimals.
        Play("load Level2", "onpointerdown", "wait 1");
        Assert.Equal(10, Player.position.z, 2);
        Assert.True(Animation("Run"));
        Play("onpointerUp", "wait 1");
        Assert.Equal(10, Player.position.z, 2);
        Assert.False(Animation("Run"));
        var sin20 = Math.Sin(20 * Math.PI / 180);
        Play("leftpointerdown", "wait 1", "leftpointerUp");
        // Status takes the heading as atan2(forward.x, forward.z), so forward.x is sin of the
        // heading: −sin 20° after one second turning left.
        Assert.Equal(-sin20, Player.forward.x, 3);
        // Two seconds turning right swing 40°, from −20° to +20°.
        Play("rightpointerdown", "wait 2", "rightpointerUp", "wait 1");
        Assert.Equal(sin20, Player.forward.x, 3);
    }

    [Fact]
    public void APressThrowsOneBrickAtPointSevenSecondsAndTheButtonWorksAgainAt109()
    {
        // The player first turns 20° right, so both of the brick's velocity components are
        // non-zero and the x and z checks mean something.
        Play("load Level2", "rightpointerdown", "onpointerdown", "wait 1", "rightpointerUp", "onpointerUp", "hitButton");
        Assert.True(Animation("attack"));
        Assert.True(Program.HitSound.activeSelf);
        Assert.False(Program.HitBrick.interactable);
        Play("wait 0.65");
        Assert.Equal(0, Bricks);
        Assert.Null(GameObject.Find("Brick(Clone)"));
        // The brick is still missing at 0.65 s and present at 0.75 s, so the throw falls between
        // them.
        Play("wait 0.1");
        Assert.Equal(1, Bricks);
        var brick = GameObject.Find("Brick(Clone)").GetComponent<Rigidbody>();
        Assert.Equal(Player.position, brick.transform.position);
        Assert.Equal(Player.forward.x * 15, brick.velocity.x, 3);
        Assert.Equal(Player.forward.z * 15, brick.velocity.z, 3);
        Play("wait 0.4");
        Assert.True(Program.HitBrick.interactable);
        Assert.False(Program.HitSound.activeSelf);
        Assert.False(Animation("attack"));
    }

    [Fact]
    public void TheLastThrowLoadsGameOver109SecondsLater()
    {
        ThrowAllOfLevel2sBricks();
        // Counting the loop's last 1.2 s wait, GameOver comes between 1.7 and 1.85 s after the
        // last press.
        Play("wait 0.5");
        Assert.Equal("Level2", Scene);
        Play("wait 0.15");
        Assert.Equal("GameOver", Scene);
    }

    [Fact]
    public void ALastThrowThatReachesTheExactScoreInTimeCompletesTheLevel()
    {
        ThrowAllOfLevel2sBricks();
        Play("score 96", "wait 1.2");
        Assert.Equal("GameComplete", Scene);
    }

    [Fact]
    public void AnExactScoreCompletesTheLevelAndUnlocksTheNext()
    {
        Play("load Level2", "score 96", "wait 1");
        Assert.Equal("Level2", Scene);
        Assert.Equal(3, PlayerPrefs.GetInt("Lvl3"));
        Play("wait 0.15");
        Assert.Equal("GameComplete", Scene);
    }

    [Fact]
    public void AScorePastTheTargetDoesNotComplete()
    {
        Play("load Level2", "score 97", "wait 2");
        Assert.Equal("Level2", Scene);
        Assert.False(PlayerPrefs.HasKey("Lvl3"));
    }

    [Fact]
    public void TheLastLevelCompletesWithoutAnUnlockKey()
    {
        Play("load Level20", "score 744", "wait 1.2");
        Assert.Equal("GameComplete", Scene);
        // Status lists only keys Lvl1 to Lvl20, so "none" shows that no unlock key was set.
        Assert.EndsWith("unlocked: none", Program.Status());
    }

    [Fact]
    public void TrafficEndsTheLevelAtOnceAndOtherObjectsDoNot()
    {
        Play("load Level2");
        EngineHost.Collide(Program.Player, new GameObject("Wall"));
        // A zero-length frame lets a requested load take effect without moving time, so Level2
        // staying loaded shows that the wall asked for no load.
        EngineHost.Step(0);
        Assert.Equal("Level2", Scene);
        Play("traffic");
        Assert.Equal("GameOver", Scene);
    }

    [Fact]
    public void PauseShowsAnAdAndStopsTimeUntilResumed()
    {
        Play("load Level2", "wait 1");
        var ads = Advertisement.ShownCount;
        Play("Pausebtn", "onpointerdown", "wait 1");
        Assert.True(Program.PausePanel.activeSelf);
        Assert.Equal(ads + 1, Advertisement.ShownCount);
        // Step scales each frame by timeScale, and a paused game does not move while forward is
        // held.
        Assert.Equal(0, Player.position.z);
        Assert.Equal("299", Program.Countdown.text);
        Play("Resume", "wait 1");
        Assert.False(Program.PausePanel.activeSelf);
        Assert.Equal(10, Player.position.z, 2);
        Assert.Equal("298", Program.Countdown.text);
    }

    [Fact]
    public void RestartReloadsTheLevelFromZeroWithTimeRunning()
    {
        Play("load Level2", "hitButton", "onpointerdown", "score 5", "wait 1", "Pausebtn", "Restart", "wait 0.5");
        Assert.Equal("Level2", Scene);
        Assert.Equal(0, Bricks);
        Assert.Equal(0, ScoreManager.score);
        Assert.Equal(0, Player.position.z);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("300", Program.Countdown.text);
    }

    [Fact]
    public void HomeLoadsTheMenuWithTimeRunningAgain()
    {
        Play("load Level2", "Pausebtn", "Home");
        Assert.Equal("MainMenu", Scene);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TheLoadingOverlayShowsWhenTheLevelStartsForTwoSeconds()
    {
        // The overlay is still on at 1.9 s and gone at 2.1 s.
        Play("load Level2", "wait 1.9");
        Assert.True(Program.Loading.activeSelf);
        Play("wait 0.2");
        Assert.False(Program.Loading.activeSelf);
    }

    [Fact]
    public void TheCountdownShowsWholeSecondsWarnsUnderFiveAndEndsTheLevelBelowZero()
    {
        // 294.4 s is 17664 frames.
        Play("load Level2", "wait 294.4");
        Assert.Equal("6", Program.Countdown.text);
        Assert.False(Program.TimeUp.activeSelf);
        Play("wait 0.8");
        Assert.Equal("5", Program.Countdown.text);
        Assert.True(Program.TimeUp.activeSelf);
        Play("wait 4.6");
        Assert.Equal("Level2", Scene);
        Play("wait 0.4");
        Assert.Equal("GameOver", Scene);
    }
}
