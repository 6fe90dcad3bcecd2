/*
 * Runs the game through a Host driven by text commands and checks the result in scene objects,
 * PlayerPrefs and the lines printed to the console. The constructor clears one static selection
 * and builds a fresh Host while discarding its start-up output. Play sends each command to
 * host.Run and returns everything printed meanwhile, and Open chains the menu taps that reach a
 * level. Find, Sprite, Scene and Count read the results back. Console.Out is one process-wide
 * writer, so the assembly attribute turns off parallel tests, which would otherwise mix their
 * captured output.
 */
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the host as a player would and types its commands.</summary>
public class GameTests
{
    /// <summary>
    /// xUnit builds a new GameTests for every test, so each test gets its own Host.
    /// </summary>
    Host host;

    public GameTests()
    {
        selection.selectedObject = null;    // static state starts empty at each launch
        // Capture's return value is dropped, so whatever the Host prints while starting up never
        // reaches a test's assertions.
        Capture(() => host = new Host());
    }

    /// <summary>
    /// Swaps Console.Out for a StringWriter and restores it in finally, so a command that throws
    /// still leaves later output going to the real console.
    /// </summary>
    static string Capture(System.Action action)
    {
        TextWriter console = System.Console.Out;
        StringWriter printed = new StringWriter();
        System.Console.SetOut(printed);
        try { action(); }
        finally { System.Console.SetOut(console); }
        return printed.ToString();
    }

    string Play(params string[] lines)
    {
        // All lines share one capture, so the result is the output of every command in order, with
        // no separator between commands.
        return Capture(() => { foreach (string line in lines) host.Run(line); });
    }

    string Open(int level)
    {
        // The 0.3 s wait lets the delayed scene load after the Play tap finish (see
        // PlayLoadsTheLevelSelectAfterTheTapSound). "tap N" taps the level button named by its
        // number, and 0.4 s then lets that level load.
        return Play("tap PlayButton", "wait 0.3", "tap " + level, "wait 0.4");
    }

    static GameObject Find(string name) { return GameObject.Find(name); }
    /// <summary>
    /// Throws NullReferenceException when no active object has the name, because GameObject.Find
    /// returns null then.
    /// </summary>
    static string Sprite(string name) { return Find(name).GetComponent<Image>().sprite.name; }
    static string Scene { get { return SceneManager.GetActiveScene().name; } }
    /// <summary>
    /// Counts whole lines only, and the optional \r allows Windows line ends. For example, "sound:
    /// win\nsound: winner\n" gives 1 for "sound: win", because "sound: winner" fails the $ anchor.
    /// </summary>
    static int Count(string text, string line) { return Regex.Matches(text, "^" + Regex.Escape(line) + "\r?$", RegexOptions.Multiline).Count; }

    // Main menu

    [Fact]
    public void MenuPicksASavedBackgroundRequestsTheBannerAndShowsTheSoundIcon()
    {
        string printed = Play("wait 0.2");
        // The -1 default makes the range check fail if the menu stored no background number.
        int rno = PlayerPrefs.GetInt("rno", -1);
        Assert.InRange(rno, 0, 4);
        Assert.Equal("bg" + rno, Sprite("bg"));
        Assert.Equal("bg" + rno, Sprite("bg2"));
        Assert.Contains("ad: banner at Bottom", printed);
        Assert.Equal("soundOn", Sprite("SoundButton"));
        // The sound is turned off, then the test goes to level select and back, so the final check
        // shows the setting outlasts a scene reload.
        Play("tap SoundButton", "tap PlayButton", "wait 0.3", "tap HomeButton", "wait 0.3");
        Assert.Equal("soundOff", Sprite("SoundButton"));
    }

    [Fact]
    public void SoundButtonFlipsTheIconAndSilencesTaps()
    {
        string printed = Play("tap SoundButton", "tap LeaderboardButton");
        // After one tap, sound_ is 1 with the soundOff icon, and the leaderboard tap prints no
        // sound line.
        Assert.Equal(1, PlayerPrefs.GetInt("sound_"));
        Assert.Equal("soundOff", Sprite("SoundButton"));
        Assert.DoesNotContain("sound:", printed);
        // Turning the sound back on lets this tap's own sound play.
        Assert.Contains("sound: tap", Play("tap SoundButton"));
        Assert.Equal(0, PlayerPrefs.GetInt("sound_"));
        Assert.Equal("soundOn", Sprite("SoundButton"));
    }

    [Fact]
    public void PlayLoadsTheLevelSelectAfterTheTapSound()
    {
        // At 0.2 s after the tap the menu is still loaded; the extra 0.1 s below crosses the load
        // delay.
        string printed = Play("tap PlayButton", "wait 0.2");
        Assert.Equal("MainMenu", Scene);
        printed += Play("wait 0.1");
        Assert.Equal("LevelSelect", Scene);
        // The scene line carries the build index in brackets, here 1 for LevelSelect.
        Assert.True(printed.IndexOf("sound: tap") < printed.IndexOf("scene: LevelSelect (1)"));
    }

    [Fact]
    public void FirstGameServicesTapInitialisesThemAndALaterTapShowsTheBoards()
    {
        // The first tap only initialises game services; the boards open only on taps after that.
        string printed = Play("tap LeaderboardButton", "wait 0.5");
        Assert.Contains("game services: initialised", printed);
        Assert.DoesNotContain("game services: leaderboards", printed);
        printed = Play("tap LeaderboardButton", "wait 0.5", "tap AchievementsButton", "wait 0.5");
        Assert.Contains("game services: leaderboards", printed);
        Assert.Contains("game services: achievements", printed);
    }

    [Fact]
    public void EscapeClosesTheSkinsUnlessThePanelShowsAndQuitsWhenClosed()
    {
        Canvas skins = Find("SkinsCanvas").GetComponent<Canvas>();
        // Without coins, tapping skin 2 brings up a panel that OkButton closes, and Escape leaves
        // the skins canvas open while that panel shows.
        Play("tap SkinBtn", "wait 0.3", "tap 2", "key Escape");
        Assert.True(skins.enabled);
        Play("tap OkButton", "key Escape");
        Assert.False(skins.enabled);
        // Closing the skins canvas does not quit; only a further Escape on the bare menu prints
        // Application.Quit.
        Assert.False(Engine.quit);
        Assert.Contains("Application.Quit", Play("key Escape"));
    }

    [Fact]
    public void SkinsUnlockByCoinsOrLevelAndAreChosenOrExplained()
    {
        Assert.Equal("yes", PlayerPrefs.GetString("newSkinOpened"));
        Assert.False(Find("SkinBtn").transform.GetChild(0).gameObject.activeSelf);  // one skin is no news
        // These preferences take effect only when the menu scene loads again, hence the HomeButton
        // tap and the wait.
        PlayerPrefs.SetInt("coins", 200);
        PlayerPrefs.SetInt("levelReached", 10);
        Assert.Contains("scene: MainMenu (0)", Play("tap HomeButton", "wait 0.3"));
        Assert.True(Find("SkinBtn").transform.GetChild(0).gameObject.activeSelf);
        // With 200 coins and level 10 reached, skins 1, 2, 3 and 11 are unlocked and 4 and 12 stay
        // locked; child 0 of each skin button is shown only while it is locked.
        Assert.Equal("4 / 20", Find("count").GetComponent<Text>().text);
        foreach (string unlocked in new[] { "1", "2", "3", "11" })
            Assert.False(Find(unlocked).transform.GetChild(0).gameObject.activeSelf);
        foreach (string locked in new[] { "4", "12" })
            Assert.True(Find(locked).transform.GetChild(0).gameObject.activeSelf);

        Play("tap SkinBtn", "wait 0.3");
        // Opening the skins screen resets the flag to "no" and hides the news marker on SkinBtn.
        Assert.Equal("no", PlayerPrefs.GetString("newSkinOpened"));
        Assert.False(Find("SkinBtn").transform.GetChild(0).gameObject.activeSelf);

        Play("tap 3");
        // Choosing skin 3 stores it and moves the enabled Image from skin 1 to skin 3.
        Assert.Equal(3, PlayerPrefs.GetInt("materialNumber"));
        Assert.True(Find("3").GetComponent<Image>().enabled);
        Assert.False(Find("1").GetComponent<Image>().enabled);
        Assert.True(Find("1").transform.GetChild(1).gameObject.activeSelf);

        Play("tap 12");
        // Tapping a locked skin leaves the stored choice at 3 and shows its sprite and unlock
        // requirement instead.
        Assert.Equal(3, PlayerPrefs.GetInt("materialNumber"));
        Assert.Equal("ball12", Sprite("ball"));
        Assert.Equal("Complete level 10", Find("required").GetComponent<Text>().text);
        Assert.Equal("10 / 10", Find("progress").GetComponent<Text>().text);
        Play("tap 4");
        // Skin 4 shows coin progress as coins over price: 200 held of 300.
        Assert.Equal("200 / 300", Find("progress").GetComponent<Text>().text);
        Play("tap OkButton");
        // OkButton removes both the info panel and its shade; Find returns null for them
        // afterwards.
        Assert.Null(Find("info"));
        Assert.Null(Find("shade"));
    }

    // Level select

    [Fact]
    public void LevelSelectShowsReachedLevelsAndLoadsOnlyThose()
    {
        Play("tap PlayButton", "wait 0.3");
        Assert.Equal("bg" + PlayerPrefs.GetInt("rno"), Sprite("bg"));
        Transform one = Find("1").transform, two = Find("2").transform;
        // With fresh preferences only level 1 is reached: its number (child 0) shows and child 1
        // is hidden, and level 2 is the reverse.
        Assert.Equal("1", one.GetChild(0).GetComponent<Text>().text);
        Assert.True(one.GetChild(0).gameObject.activeSelf);
        Assert.False(one.GetChild(1).gameObject.activeSelf);
        Assert.False(two.GetChild(0).gameObject.activeSelf);
        Assert.True(two.GetChild(1).gameObject.activeSelf);
        string printed = Play("tap 2", "wait 0.5");
        Assert.Contains("sound: locked", printed);
        Assert.Equal("LevelSelect", Scene);
        Play("tap 1", "wait 0.3");
        Assert.Equal("1", Scene);
        // Escape steps back one scene at a time: level 1, then LevelSelect, then MainMenu.
        Play("key Escape");
        Assert.Equal("LevelSelect", Scene);
        Play("key Escape");
        Assert.Equal("MainMenu", Scene);
        Play("tap PlayButton", "wait 0.3", "tap HomeButton", "wait 0.3");
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void PagesWrapAndSlideBackLoadsTheMenuAndDClearsPreferences()
    {
        Play("tap PlayButton", "wait 0.3");
        LSCanvas pages = Object.FindObjectOfType<LSCanvas>();
        Play("tap PreviousButton");
        // Previous on page 1 wraps to page 4, and two Next taps go 4 → 1 → 2.
        Assert.Equal(4, pages.pageNumber);
        Play("tap NextButton", "tap NextButton", "wait 2");
        Assert.Equal(2, pages.pageNumber);
        // Two seconds finish the slide to page 2 at x = -2000; precision 0 compares rounded to
        // whole units.
        Assert.Equal(-2000f, pages.levelPage.localPosition.x, 0);
        Play("key D");
        // After key D, the prefs command prints nothing at all.
        Assert.Equal("", Play("prefs"));
        Play("tap BackButton");
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void LevelButtonLoadsTheSceneItsTextNamesOnceItsListenerIsAdded()
    {
        Play("tap PlayButton", "wait 0.3", "tap LevelButton");
        // The first tap on LevelButton leaves the scene unchanged; only a second tap loads the
        // scene named "1".
        Assert.Equal("LevelSelect", Scene);
        Play("tap LevelButton");
        Assert.Equal("1", Scene);
    }

    // Levels

    [Fact]
    public void LevelStartsWithItsNumberTheChosenSkinAColourAndAFollowingCamera()
    {
        PlayerPrefs.SetInt("coins", 100);
        // 100 coins are enough to choose skin 2 on the reloaded menu, before any level is opened.
        Play("tap HomeButton", "wait 0.3", "tap 2");
        Open(1);
        Assert.Equal("LEVEL 1", Find("levelNumber").GetComponent<Text>().text);
        GameObject ball = Find("Ball");
        Assert.Equal("skin2", ball.GetComponent<Renderer>().material.name);
        // The trail follows 0.1 below the ball, checked to three decimal places.
        Assert.Equal(ball.transform.position.y - 0.1f, Find("trrail").transform.position.y, 3);
        GameObject platform = Find("Platform");
        // rrn indexes RandomColor.colors, and both the platform and the stripe take that colour.
        Color color = platform.GetComponent<RandomColor>().colors[PlayerPrefs.GetInt("rrn")];
        Assert.Equal(color, platform.GetComponent<Renderer>().material.color);
        Assert.Equal(color, Find("stripe").GetComponent<Renderer>().material.color);
        float z = Find("Camera").transform.position.z;
        // Moving the ball 10 units forward should drag the camera more than 0.5 forward within one
        // second.
        ball.transform.position = ball.transform.position + new Vector3(0f, 0f, 10f);
        Play("wait 1");
        Assert.True(Find("Camera").transform.position.z > z + 0.5f);
    }

    [Fact]
    public void TwoSecondsOffTheCollidersLoseOnceAndResetTheBallAndPlatform()
    {
        Open(1);
        GameObject platform = Find("Platform");
        Vector3 landed = platform.transform.eulerAngles;
        platform.transform.eulerAngles = new Vector3(0f, 0f, 30f);
        // The ball touches the platform for 0.1 s, then stays off the colliders for 1.9 s: 2.0 s
        // in total without a lose panel, with the loss shown by the next 1 s wait.
        string printed = Play("hit Platform", "wait 0.1", "leave Platform", "wait 1.9");
        Assert.Null(Find("losePanel"));
        printed += Play("wait 1");
        // The loss sound plays exactly once over the whole span.
        Assert.Equal(1, Count(printed, "sound: lose"));
        Assert.Equal("bg" + PlayerPrefs.GetInt("rrn"), Sprite("losebg"));
        Assert.Equal(new Vector3(0f, 0f, 10f), landed);
        // The tilt of 30 set above is put back to the landed rotation (0, 0, 10).
        Assert.Equal(landed, platform.transform.eulerAngles);
        Assert.Null(Find("trrail"));
        // The trail still exists as a root object but is not active, since GameObject.Find skips
        // inactive objects.
        Assert.Single(Engine.Roots(), go => go.name == "trrail");
        GameObject ball = Find("Ball");
        Assert.True(ball.GetComponent<Rigidbody>().isKinematic);
        // The ball is frozen, and its local position is set to posObj's world position.
        Assert.Equal(Find("posObj").transform.position, ball.transform.localPosition);
        // Restart reloads level "1", build index 2, and the ball's rigidbody is no longer
        // kinematic.
        Assert.Contains("scene: 1 (2)", Play("key Escape", "tap Restart", "wait 0.3"));
        Assert.False(Find("Ball").GetComponent<Rigidbody>().isKinematic);
        Play("key Escape");
        Assert.Equal("LevelSelect", Scene);
    }

    [Fact]
    public void HittingTheGoalWinsUnlocksTheNextLevelAndReports()
    {
        Open(1);
        Play("hit Goal");
        Assert.NotNull(Find("confetti(Clone)"));
        // Right after the goal no active object carries the Player tag.
        Assert.Null(GameObject.FindGameObjectWithTag("Player"));
        string printed = Play("wait 1.4");
        // The win panel is still absent 1.4 s after the goal and appears within the next 2 s.
        Assert.Null(Find("winpanel"));
        printed += Play("wait 2");
        Assert.Equal(1, Count(printed, "sound: win"));
        Assert.Equal("bg" + PlayerPrefs.GetInt("rrn"), Sprite("winbg"));
        // Winning level 1 stores 1 under the key "1" and raises levelReached to 2, which is also
        // the score reported.
        Assert.Equal(1, PlayerPrefs.GetInt("1"));
        Assert.Equal(2, PlayerPrefs.GetInt("levelReached"));
        Assert.Contains("game services: score 2 reported to leaderboard_levels", printed);
        Assert.DoesNotContain("ad: interstitial", printed);
        Assert.Equal(70f, Find("Camera").GetComponent<Camera>().fieldOfView, 0);
        Play("tap Next", "wait 0.3");
        Assert.Equal("2", Scene);
    }

    [Fact]
    public void LastLevelHasNoNextUnlocksAnAchievementAndASkinAndReplaysKeepProgress()
    {
        PlayerPrefs.SetInt("levelReached", 50);
        Open(50);
        // Level 50 is the last: its win panel has no Next button and levelReached becomes 51.
        string printed = Play("hit Goal", "wait 2");
        Assert.NotNull(Find("winpanel"));
        Assert.Null(Find("Next"));
        Assert.Equal(51, PlayerPrefs.GetInt("levelReached"));
        Assert.Contains("game services: achievement ball_king unlocked", printed);
        Assert.Contains("sound: unlock", printed);
        // The unlocked-skin informer shows the ball20 sprite and is gone 4 s later.
        Assert.Equal("ball20", Find("informer").transform.GetChild(1).GetComponent<Image>().sprite.name);
        Play("wait 4");
        Assert.Null(Find("informer"));

        Play("tap Home", "wait 0.3");
        Assert.Equal("MainMenu", Scene);
        Open(3);
        printed = Play("hit Goal", "wait 2");
        // Replaying level 3 with 51 reached keeps levelReached at 51 and unlocks nothing, though
        // an interstitial shows this time.
        Assert.Contains("ad: interstitial", printed);
        Assert.Equal(51, PlayerPrefs.GetInt("levelReached"));
        Assert.DoesNotContain("sound: unlock", printed);
    }

    [Fact]
    public void LiftStartsItsAnimationAfterTheBallEnters()
    {
        Open(1);
        Animator lift = Find("Lift").GetComponent<Animator>();
        // The lift animator turns on between 0.9 s and 1.1 s after the ball enters.
        Play("enter Lift", "wait 0.9");
        Assert.False(lift.enabled);
        Play("wait 0.2");
        Assert.True(lift.enabled);
    }

    [Fact]
    public void ReturningToTheMenuKeepsOneOfEachPersistentObject()
    {
        Open(1);
        // Two Escapes go from the level to the menu; show then lists each persistent object, and
        // each must appear on exactly one line.
        string shown = Play("key Escape", "key Escape", "wait 0.1", "show");
        Assert.Equal("MainMenu", Scene);
        Assert.Equal(1, Count(shown, "SoundManager"));
        Assert.Equal(1, Count(shown, "BGMusic"));
        Assert.Equal(1, Count(shown, "PremiumFeaturesManager"));
    }

    [Fact]
    public void MobileControlsTurnOnAddAnEventSystemAndMapTheScrollbar()
    {
        Open(1);
        Assert.NotNull(Find("Scrollbar"));
        Assert.NotNull(Find("EventSystem").GetComponent<UnityEngine.EventSystems.EventSystem>());
        // A scrollbar value of 0.75 reaches the game as a Horizontal axis value of 0.5.
        Assert.Contains("axis Horizontal: 0.5", Play("scroll Scrollbar 0.75"));
    }
}
