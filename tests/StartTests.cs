// The jobs of the start (DESIGN 6: 1-10, 14, 38, 41), each driven through the Shell and its
// scene builders, then tests of rules and branches met on the way.
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    /// <summary>
    /// Each shell gets its own temp folder with a random 32-hex-digit name, so tests share no saved
    /// files; a restart passes the same folder again.
    /// </summary>
    static string NewDir() => Path.Combine(Path.GetTempPath(), "start-" + System.Guid.NewGuid().ToString("N"));

    // First launch: the splashes pass, the new-profile panel takes the name.
    static Shell WithProfile(string name, string dir = null)
    {
        // Without a folder the shell starts fresh; given one, it reuses that folder's saves.
        var s = new Shell(dir ?? NewDir());
        // The seven-second wait covers the splashes before the name is typed.
        Run(s, "wait 7", "type " + name, "click NewProfile/ok", "wait 1");
        return s;
    }

    // Play from the menu: a profile's first start goes to the intro, later ones to the camp.
    static Shell InCamp(string name, string dir = null)
    {
        var s = WithProfile(name, dir);
        // The intro shows its skip button only after three seconds, so five seconds pass before
        // the skip click.
        Run(s, "click Menu/play", "wait 5", "click skip", "wait 4");
        return s;
    }

    [Fact]
    public void Job01_SplashFadesTwoImagesInAndOutThenHidesAndLanguageFileSetsLanguage()
    {
        var s = new Shell(NewDir());
        // Half a second in, the first splash is partly faded in, with color 0.4.
        Assert.Contains("Canvas/Splash [image] color=0.4", Run(s, "wait 0.5", "screen"));
        Assert.Contains("Canvas/Splash [image]", Run(s, "wait 3", "screen"));
        // About 6.5 seconds in, both splash images are gone.
        Assert.DoesNotContain("Splash", Run(s, "wait 3", "screen"));
        Assert.Equal(1, PlayerPrefs.GetInt("language"));
    }

    [Fact]
    public void Job02_NewProfileStoresNameAndRefusesAnEmptyOne()
    {
        var s = new Shell(NewDir());
        Assert.Contains("Canvas/NewProfile/input [input \"Player\"]", Run(s, "wait 7", "screen"));
        // A name of blanks is refused: the panel stays, and neither a name nor an active profile
        // is stored.
        Assert.Contains("Canvas/NewProfile/ok", Run(s, "type  ", "click NewProfile/ok", "wait 1", "screen"));
        Assert.False(PlayerPrefs.HasKey("0_Name"));
        Assert.False(PlayerPrefs.HasKey("ActiveProfile"));
        // Spaces are removed from the name, so Ann Lee is stored as AnnLee.
        string screen = Run(s, "type Ann Lee", "click NewProfile/ok", "wait 1", "screen");
        Assert.DoesNotContain("NewProfile/ok", screen);
        Assert.Contains("\"Welcome: AnnLee. Click here if it's not you.\"", screen);
        Assert.Equal("AnnLee", PlayerPrefs.GetString("0_Name"));
        Assert.Equal(0, PlayerPrefs.GetInt("ActiveProfile"));
    }

    [Fact]
    public void Job02_TakenNameIgnoringCaseIsRefused()
    {
        var s = WithProfile("Ann");
        // ANN clashes with Ann because the comparison ignores case, and nothing is written at
        // index 1.
        string screen = Run(s, "click Menu/profiles", "wait 1", "click Profiles/create", "wait 1", "click NewProfile/input", "type ANN", "click NewProfile/ok", "wait 1", "screen");
        Assert.Contains("MessageBox/text \"A profile with this name already exists\"", screen);
        Assert.False(PlayerPrefs.HasKey("1_Name"));
    }

    [Fact]
    public void Job02_SixthProfileIsRefused()
    {
        var s = WithProfile("P0");
        // Profiles 1 to 4 are created, and the fifth attempt is refused with a message, leaving
        // index 4 active.
        for (int i = 1; i <= 5; i++)
            Run(s, "click Menu/profiles", "wait 1", "click Profiles/create", "wait 1", "click NewProfile/input", "type P" + i, "click NewProfile/ok", "wait 1");
        Assert.Contains("\"You cannot create more than 5 profiles.\"", s.Run("screen"));
        Assert.Equal("P4", PlayerPrefs.GetString("4_Name"));
        Assert.Equal(4, PlayerPrefs.GetInt("ActiveProfile"));
    }

    [Fact]
    public void Job03_ProfilesWindowListsSwitchesAndDeletesAfterAsking()
    {
        var s = WithProfile("Ann");
        // The newly created profile, index 1, becomes active straight away.
        Run(s, "click Menu/profiles", "wait 1", "click Profiles/create", "wait 1", "click NewProfile/input", "type Bob", "click NewProfile/ok", "wait 1");
        Assert.Equal(1, PlayerPrefs.GetInt("ActiveProfile"));
        string list = Run(s, "screen");
        Assert.Contains("Profiles/content/0/name \"Ann\"", list);
        Assert.Contains("Profiles/content/1/name \"Bob\"", list);
        // Clicking a row switches the active profile, and the menu welcome follows it.
        Assert.Contains("Welcome: Ann.", Run(s, "click Profiles/content/0", "wait 1", "screen"));
        Assert.Contains("\"Delete selected profile?\"", Run(s, "click Menu/profiles", "wait 1", "click content/1/delete", "wait 1", "screen"));
        string after = Run(s, "click MessageBox/ok", "wait 1", "screen");
        Assert.DoesNotContain("Bob", after);
        Assert.False(PlayerPrefs.HasKey("1_Name"));
        Assert.Equal(0, PlayerPrefs.GetInt("ActiveProfile"));
    }

    [Fact]
    public void Job04_MainMenuWelcomesFadesIntoLoadingAndQuitsAfterAsking()
    {
        var s = WithProfile("Ann");
        Assert.Contains("Canvas/Menu/profiles/profile \"Welcome: Ann. Click here if it's not you.\"", s.Run("screen"));
        // Play starts a fade; half a second in, the fader is half opaque.
        Assert.Contains("Canvas/Menu/fader alpha=0.5", Run(s, "click Menu/play", "wait 0.5", "screen"));
        Assert.Contains("Loading/intro [image]", Run(s, "wait 0.7", "screen"));

        // The quit dialog is tested on a separate shell.
        var q = WithProfile("Bob");
        Assert.Contains("MessageBox/text \"Quit the game?\"", Run(q, "click Menu/quit", "wait 1", "screen"));
        // Cancel closes the dialog without quitting; only ok sets Quit.
        Assert.DoesNotContain("application quit", Run(q, "click MessageBox/cancel", "wait 1"));
        Assert.False(q.Quit);
        Assert.Contains("application quit", Run(q, "click Menu/quit", "wait 1", "click MessageBox/ok", "wait 1"));
        Assert.True(q.Quit);
    }

    [Fact]
    public void Job05_OptionsSwitchesAreKeptAndContactOpensAMailLink()
    {
        string dir = NewDir();
        var s = WithProfile("Ann", dir);
        // Clicking the soundon and musicon switches turns both off; each later switch reports its
        // effect in the returned text.
        Run(s, "click Menu/options", "wait 1", "click Options/soundon", "click Options/musicon");
        Assert.Contains("screen: 1366x768 windowed", s.Run("click Options/fullscreenoff"));
        Assert.Contains("cursor: default", s.Run("click Options/cursoroff"));
        Assert.Contains("open url: mailto:info@studio.example?subject=", s.Run("click Options/contact"));
        string shown = s.Run("screen");
        Assert.Contains("Options/soundoff [button]", shown);
        Assert.DoesNotContain("Options/soundon", shown);
        Assert.Equal(1, PlayerPrefs.GetInt("sfxoff"));
        s.Run("quit");
        // The next start applies the kept screen mode and shows the switches as left.
        var again = new Shell(dir);
        Assert.Contains("screen: 1366x768 windowed", again.Run("wait 0.1"));
        string opts = Run(again, "wait 7", "click Menu/options", "wait 1", "screen");
        Assert.Contains("Options/fullscreenon [button]", opts);
        Assert.Contains("Options/cursoron [button]", opts);
        // Opened a second time, a switch still acts once.
        string twice = Run(again, "click Options/close", "wait 1", "click Menu/options", "wait 1", "click Options/fullscreenon");
        // Assert.Single requires exactly one screen-change line, so reopening the options does not
        // attach the switch's action twice.
        Assert.Single(twice.Split('\n'), l => l.StartsWith("screen: 1920x1080"));
    }

    [Fact]
    public void Job05_MainMenuButtonGoesBackToTheMenuThroughLoading()
    {
        string dir = NewDir();
        // The first run goes through the intro; on the restart, Play goes straight to the camp and
        // the daily gift opens.
        InCamp("Ann", dir).Run("quit");
        var s = new Shell(dir);
        // The review button in the options leads back to the menu.
        Run(s, "wait 7", "click Menu/play", "wait 4", "click DailyBonus/close", "wait 1", "click settings", "wait 1", "click Options/review");
        // The return passes through a fade and the loading screen.
        Assert.Contains("Fader alpha=", Run(s, "wait 0.3", "screen"));
        string menu = Run(s, "wait 3", "screen");
        Assert.Contains("scene menu", menu);
        Assert.Contains("Welcome: Ann.", menu);
        Assert.DoesNotContain("GameUI/", menu);
    }

    [Fact]
    public void Job06_TextsFollowTheLanguageSettingAndChangeWithIt()
    {
        var s = WithProfile("Ann");
        Assert.Contains("Menu/play/label \"Play\"", s.Run("screen"));
        // The pref is changed while the game runs, and within 0.1 s the texts switch to German.
        PlayerPrefs.SetInt("language", 2);
        string de = Run(s, "wait 0.1", "screen");
        Assert.Contains("Menu/play/label \"Spielen\"", de);
        Assert.Contains("\"Willkommen:", de);
    }

    [Fact]
    public void Job07_LoadingShowsLevelPictureAndProgressFadesAndFirstStartGoesToIntro()
    {
        string dir = NewDir();
        var s = WithProfile("Ann", dir);
        // 1.2 s after Play, the intro picture shows on the loading screen, since this is the
        // profile's first start.
        Assert.Contains("Loading/intro [image]", Run(s, "click Menu/play", "wait 1.2", "screen"));
        string intro = Run(s, "wait 2", "screen");
        Assert.Contains("scene intro", intro);
        Assert.DoesNotContain("Loading/", intro);
        s.Run("quit");
        var again = new Shell(dir);
        // Later starts load the camp, with the progress bar half full one second in.
        string camp = Run(again, "wait 7", "click Menu/play", "wait 1", "screen");
        Assert.Contains("Loading/camp [image]", camp);
        Assert.Contains("Loading/progress fill=0.5", camp);
        Assert.Contains("Fader alpha=", Run(again, "wait 0.5", "screen"));
        string done = Run(again, "wait 2", "screen");
        Assert.Contains("scene camp", done);
        Assert.DoesNotContain("Loading/", done);
        // A caller that fades in once sees the overlay full before it clears again.
        Fader.Fadein();
        bool full = false;
        for (int f = 0; f < 30 && !full; f++)
        {
            EngineHost.Frame();
            full = Fader.IsFadedin();
        }
        Assert.True(full);
    }

    [Fact]
    public void Job08_IntroPlaysWithSubtitlesSkipAfterThreeSecondsThenCamp()
    {
        var s = WithProfile("Ann");
        // At 2.5 s into the intro there is no skip button; by 5 s it is shown along with the
        // subtitles.
        string early = Run(s, "click Menu/play", "wait 2.5", "screen");
        Assert.Contains("scene intro", early);
        Assert.DoesNotContain("skip", early);
        string later = Run(s, "wait 2.5", "screen");
        Assert.Contains("Canvas/Video/subtitle \"Once upon a time", later);
        Assert.Contains("Canvas/skip [button]", later);
        Assert.Contains("scene camp", Run(s, "click skip", "wait 3", "screen"));
        Assert.Equal(0, PlayerPrefs.GetInt("musicoff"));
    }

    /// <summary>
    /// Reads whether the persistent MusicPlayer's AudioSource is playing.
    /// </summary>
    static bool Music() => MusicPlayer.instance.GetComponent<AudioSource>().isPlaying;

    [Fact]
    public void Job09_MusicFollowsTheSwitchStopsForTheVideoAndPausesWithTheApp()
    {
        var s = WithProfile("Ann");
        Assert.True(Music());
        // In the options, soundon turns the music off and soundoff turns it back on.
        Run(s, "click Menu/options", "wait 1", "click Options/soundon", "wait 0.1");
        Assert.False(Music());
        Run(s, "click Options/soundoff", "wait 0.1");
        Assert.True(Music());
        s.Run("pause");
        Assert.False(Music());
        Run(s, "resume", "wait 0.1");
        Assert.True(Music());
        Run(s, "click Options/close", "wait 1", "click Menu/play", "wait 5");
        // Even with musicoff at 0, the music stays stopped during the video and starts again after
        // skipping into the camp.
        PlayerPrefs.SetInt("musicoff", 0);
        s.Run("wait 0.5");
        Assert.False(Music());
        Run(s, "click skip", "wait 3");
        Assert.True(Music());
        // A second player, as a scene holding its own copy brings, goes and leaves the first one.
        var player = MusicPlayer.instance;
        // A second MusicPlayer is destroyed within a tenth of a second, and the original remains
        // the instance.
        var copy = new GameObject("MusicPlayer");
        copy.AddComponent<AudioSource>();
        copy.AddComponent<MusicPlayer>();
        s.Run("wait 0.1");
        Assert.True(copy == null);
        Assert.Same(player, MusicPlayer.instance);
    }

    [Fact]
    public void Job10_NewProfileStartsWithItsValuesAndProgressIsBackAfterARestart()
    {
        string dir = NewDir();
        var s = InCamp("CHEATS", dir);
        s.Run("click DailyBonus/close");
        string start = Run(s, "wait 1", "screen");
        // A new profile's starting values: 45 energy, 100 coins, 10 crystals and level 1.
        Assert.Contains("energy \"45\"", start);
        Assert.Contains("coins \"100\"", start);
        Assert.Contains("crystals \"10\"", start);
        Assert.Contains("lvl \"1\"", start);
        // After key M and a restart, coins read 1100 and crystals 20, which is 1000 and 10 more,
        // so the change was saved.
        Run(s, "key M", "wait 0.5", "quit");
        var again = new Shell(dir);
        string back = Run(again, "wait 7", "click Menu/play", "wait 4", "click DailyBonus/close", "wait 1", "screen");
        Assert.Contains("scene camp", back);
        Assert.Contains("coins \"1100\"", back);
        Assert.Contains("crystals \"20\"", back);
    }

    [Fact]
    public void Job14_CheatConsoleRunsTypedScriptAndInspectorToo()
    {
        var s = InCamp("CHEATS");
        Assert.Contains("GameUI/console [input \"\"]", Run(s, "key Tab", "screen"));
        // The typed task command adds the task and logs an analytics event, and the console then
        // closes.
        Assert.Contains("analytics: task_findelf", Run(s, "type task:task_findelf", "key Return", "wait 0.2"));
        Assert.Contains("task_findelf", GameUI.instance.gameData.currentTasks);
        Assert.DoesNotContain("GameUI/console", s.Run("screen"));
        Run(s, "click DailyBonus/close", "wait 1", "click settings", "wait 1", "click Options/inspector", "wait 0.5");
        Assert.Contains("GameUI/Inspector/input [input \"\"]", s.Run("screen"));
        // The inspector's input takes the same kind of command and closes once it has run.
        Run(s, "click Inspector/input", "type task:task_buildcamp", "key Return", "wait 0.2");
        Assert.Contains("task_buildcamp", GameUI.instance.gameData.currentTasks);
        Assert.DoesNotContain("Inspector", s.Run("screen"));
    }

    [Fact]
    public void Job14_ConsoleIsOnlyForTheCheatsProfile()
    {
        var s = InCamp("Ann");
        Assert.DoesNotContain("GameUI/console", Run(s, "key Tab", "screen"));
    }

    [Fact]
    public void Job38_OutroFadesDeletesTheProfileAndReturnsToMenu()
    {
        var s = InCamp("CHEATS");
        // The outro ends by deleting the profile, after which the menu asks for a new name.
        Assert.Contains("scene outro", Run(s, "key Tab", "type outro", "key Return", "wait 2", "screen"));
        Assert.Contains("Outro/text \"Brave heroes", Run(s, "wait 8", "screen"));
        string menu = Run(s, "wait 4", "screen");
        Assert.Contains("scene menu", menu);
        Assert.Contains("Canvas/NewProfile/ok", menu);
        Assert.False(PlayerPrefs.HasKey("0_Name"));
        Assert.False(PlayerPrefs.HasKey("ActiveProfile"));
    }

    [Fact]
    public void Job40_TheMenusAtlasIsRequestedFromItsAtlasLoaderAndDressesTheButtons()
    {
        // The first screen dump of a new shell already includes the atlas request line.
        string start = new Shell(NewDir()).Run("screen");
        Assert.Contains("Request atlas ui", start);
        Assert.Contains("Canvas/Menu/quit [button] [image]", start);
        // A play-button sprite width of 300 shows that the atlas sprite was applied.
        Assert.Equal(300, GameObject.Find("Canvas/Menu/play").GetComponent<UnityEngine.UI.Image>().sprite.rect.width);
    }

    [Fact]
    public void Job41_BackendClockAnalyticsOnceAndFpsLabel()
    {
        string dir = NewDir();
        var s = WithProfile("CHEATS", dir);
        // The backend clock must be within -1 to 5 seconds of local time.
        Assert.InRange((System.DateTime.Now - Backend.currentTime).TotalSeconds, -1, 5);
        // game_start is sent on the first play and, as checked after the restart, not sent again.
        Assert.Contains("analytics: game_start", Run(s, "click Menu/play", "wait 5", "click skip", "wait 4"));
        Assert.Matches("gui \"[0-9]+\"", Run(s, "key Tab", "type fps:30", "key Return", "wait 0.2", "screen"));
        s.Run("quit");
        var again = new Shell(dir);
        Assert.DoesNotContain("analytics: game_start", Run(again, "wait 7", "click Menu/play", "wait 4"));
    }
}
