/*
 * Drives the title, won and lost screens through Run, checking scene changes, saved values and
 * what each frame drew. StartWithLevelsInTheBuild runs Run.Start, then swaps in six alternating
 * GameTwo and GameThree entries and a played count, so the next level and the grave entry can be
 * predicted. Run.Logged captures console output to check the high-score, game-start and GameOver
 * messages.
 */
using UnityEngine;
using Xunit;

public class ScreenTests
{
    static readonly string[] LevelsInTheBuild = { "GameTwo", "GameThree", "GameTwo", "GameThree", "GameTwo", "GameThree" };

    /// <summary>
    /// Starts into the title with only levels that are in the build, that many of them played.
    /// </summary>
    static void StartWithLevelsInTheBuild(int levelsPlayed)
    {
        Run.Start();
        // This must come after Run.Start, which puts back the first level order.
        StaticGameData.levelArray = (string[])LevelsInTheBuild.Clone();
        StaticGameData.currentlevelNumber = levelsPlayed;
    }

    [Fact]
    public void StartLoadsTheSavedHighScoreAndGoesToTheTitleKeepingTheMusic()
    {
        Save.SaveHeighScore(42);

        // Start runs inside Logged so its console lines can be checked. The high score saved above
        // must appear in them.
        string log = Run.Logged(Run.Start);

        Assert.Contains("PLAYER HEIGH SCORE 42", log);
        Assert.Contains("game start", log);
        Assert.Equal("TitleScreen", Engine.Scene);
        Assert.NotNull(GameObject.Find("BackgroundMusic"));
        Assert.NotNull(LoadedAssets.playerNockedOut);
    }

    [Fact]
    public void PlayLoadsTheFirstShuffledLevelThatIsInTheBuild()
    {
        Run.Start();

        Engine.Frame(KeyCode.W);
        Run.Until(() => Engine.Scene != "TitleScreen");

        Assert.Contains(Engine.Scene, new[] { "GameTwo", "GameThree" });
        // Whatever order levelArray holds after play begins, its first entry is the scene loaded.
        Assert.Equal(StaticGameData.levelArray[0], Engine.Scene);
    }

    [Fact]
    public void TheLanguageTabsSwapTheTextures()
    {
        Run.Start();

        Run.Click("Welsh/InGame/cym_language_tab");
        Engine.Frame();
        Assert.True(Run.Drew("Welsh/FrontEnd/chwarae"));

        Run.Click("Welsh/InGame/en_language_tab");
        Engine.Frame();
        Assert.True(Run.Drew("TitleGUI/PlayGame"));
    }

    [Fact]
    public void OnTheTitleDWipesTheSavedValuesAndEscapeQuits()
    {
        Run.Start();
        Save.SaveHeighScore(42);
        StaticGameData.hitPleageButton = 1;

        // D must zero both the saved high score and the pledge flag. Escape must then quit.
        Engine.Frame(KeyCode.D);
        Assert.Equal(0, PlayerPrefs.GetInt("HeighScore"));
        Assert.Equal(0, StaticGameData.hitPleageButton);

        Engine.Frame(KeyCode.Escape);
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void TheSoundButtonMutesAndUnmutes()
    {
        Run.Start();

        Run.Click("MusicOn");
        Engine.Frame();
        // Muting sets the listener volume to 0 and swaps the button to MusicOff. Unmuting sets it
        // back to 1.
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Run.Drew("MusicOff"));

        Run.Click("MusicOff");
        Engine.Frame();
        Assert.Equal(1, AudioListener.volume);
        Assert.True(Run.Drew("MusicOn"));
    }

    [Fact]
    public void TheWonScreenAddsTheScoreOnceAndNextLoadsTheNextLevel()
    {
        StartWithLevelsInTheBuild(1);
        StaticGameData.totalScore = 100;
        StaticGameData.lastScore = 5;

        Run.Go("GameWin");
        // A total of 100 and a last score of 5 give 600 and a label of 500, so the screen adds
        // last score times 100. Half a second of frames shows it is added once, not once per
        // frame.
        Run.Seconds(0.5f);

        Assert.Equal(600, StaticGameData.totalScore);
        Assert.Contains(Engine.Drawn, drawn => drawn.kind == "label" && drawn.name == "500");
        Run.Click("GameEndScreens/Next");
        Run.Until(() => Engine.Scene != "GameWin");
        // With one level played, Next loads entry 1, GameThree.
        Assert.Equal("GameThree", Engine.Scene);
    }

    [Fact]
    public void AfterThreeLevelsTheWonScreenShowsTheFasterScreenAndSpeedsUp()
    {
        StartWithLevelsInTheBuild(3);
        Run.Go("GameWin");
        Engine.Frame();

        // With three levels played, W leads to the faster panel, then speed 1.45 and loopCounter
        // 1, then a restart at levelArray[0].
        Engine.Frame(KeyCode.W);
        Run.Until(() => Run.Drew("FasterScreen/faster_1_panel"));
        Run.Until(() => Engine.Scene != "GameWin");

        Assert.Equal(1.45f, StaticGameData.speedMultiplyer, 3);
        Assert.Equal(1, StaticGameData.loopCounter);
        Assert.Equal(StaticGameData.levelArray[0], Engine.Scene);
    }

    [Fact]
    public void TheLostScreenTakesALifeAndShowsTheLevelsGrave()
    {
        StartWithLevelsInTheBuild(1);

        Run.Go("GameLost");
        Run.Seconds(0.1f);

        // Lives drop to 2. In both lost-screen tests, the level at index played-1 is stored at
        // deathArray[played-1], so here GameTwo lands at index 0.
        Assert.Equal(2, StaticGameData.lives);
        Assert.Equal("GameTwo", StaticGameData.deathArray[0]);
        Assert.True(Run.Drew("GameEndScreens/level_failed_roof_tombstone"));
        Run.Click("GameEndScreens/Next");
        Run.Until(() => Engine.Scene != "GameLost");
        Assert.Equal("GameThree", Engine.Scene);
    }

    [Fact]
    public void OnTheLastLifeTheLostScreenAsksForGameOver()
    {
        StartWithLevelsInTheBuild(3);
        StaticGameData.lives = 1;
        Run.Go("GameLost");
        Run.Seconds(0.1f);

        string log = Run.Logged(() =>
        {
            Run.Click("GameEndScreens/Next");
            Run.Seconds(0.5f);
        });

        Assert.Equal(0, StaticGameData.lives);
        Assert.Equal("GameTwo", StaticGameData.deathArray[2]);
        // On the last life, Next drops lives to 0 and asks for GameOver. That scene is not in the
        // build, so only the log line appears and GameLost stays loaded.
        Assert.Contains("GameOver is not in the build", log);
        Assert.Equal("GameLost", Engine.Scene);
    }
}
