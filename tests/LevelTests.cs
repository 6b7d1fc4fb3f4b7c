/*
 * Plays GameTwo and GameThree through Run and Engine, reading each prompt from what the last frame
 * drew and answering with keys or clicks. Play starts the game, loads a level and waits until
 * StaticGameData.PlayGame is on, so each test begins after the countdown. The tests cover winning
 * and losing both levels, the countdown, the action keys, pausing and the time bar. Every loop has
 * a frame or time limit, so a level that hangs fails the test instead of looping forever.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// The button test uses each entry's position in this list as the expected action index, from
    /// Red 0 to Blue 3.
    /// </summary>
    static readonly Dictionary<string, KeyCode> ColourKeys = new Dictionary<string, KeyCode>
    {
        { "GameButton/Red", KeyCode.Q },
        { "GameButton/Green", KeyCode.W },
        { "GameButton/Yellow", KeyCode.E },
        { "GameButton/Blue", KeyCode.R },
    };

    /// <summary>
    /// The key of the plank prompt's colour, while the prompt shows.
    /// </summary>
    static KeyCode? Prompt()
    {
        // Only textures count here, because buttons with the same names are also drawn. The first
        // match wins.
        foreach ((string kind, string name, Rect rect) in Engine.Drawn)
        {
            if (kind == "texture" && ColourKeys.ContainsKey(name))
            {
                return ColourKeys[name];
            }
        }
        return null;
    }

    static void Play(string level)
    {
        Run.Start();
        Run.Go(level);
        Run.Until(() => StaticGameData.PlayGame);
    }

    [Fact]
    public void InGameTwoTheRightKeyAtEachPromptPlacesThePlanksAndWins()
    {
        Play("GameTwo");
        int placed = 0;

        // The 1500-frame cap ends the loop if the level never leaves GameTwo.
        for (int frame = 0; Engine.Scene == "GameTwo" && frame < 1500; frame++)
        {
            KeyCode? key = Prompt();
            if (key != null)
            {
                // A press half a second into a prompt still counts. Each press must add the next
                // numbered plank and keep the camera's x equal to the player's x to 3 decimal
                // places.
                Run.Seconds(0.5f);
                Engine.Frame(key);
                Assert.NotNull(GameObject.Find("plank" + ++placed));
                Assert.Equal(GameObject.Find("Player").transform.position.x, GameObject.Find("Main Camera").transform.position.x, 3);
            }
            Engine.Frame();
        }

        Assert.Equal(4, placed);
        Assert.Equal("GameWin", Engine.Scene);
        // Four timely presses must win with a score between 740 and 760.
        Assert.InRange(StaticGameData.lastScore, 740, 760);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void InGameTwoAWrongOrLatePressBreaksTheRoofAndLoses(bool late)
    {
        Play("GameTwo");
        Run.Until(() => Prompt() != null);
        KeyCode right = Prompt().Value;

        if (late)
        {
            Run.Until(() => Prompt() == null);
        }
        // When on time, press a wrong key: Q, or W if Q is the right key. When late, press the
        // right key only after the prompt has gone. Both cases must break the roof without placing
        // a plank.
        Engine.Frame(late ? right : right == KeyCode.Q ? KeyCode.W : KeyCode.Q);
        Run.Until(() => GameObject.Find("BrokenRoof1") != null);

        Assert.Null(GameObject.Find("plank1"));
        // GameLost must still be absent at 2.9 seconds and loaded by 3.1 seconds.
        Run.LoadsAfter(3, "GameLost");
    }

    [Fact]
    public void InGameThreeFourBalesDroppedOnTheTargetWin()
    {
        Play("GameThree");
        int bales = 0;
        int sinceDrop = 0;

        for (int frame = 0; Engine.Scene == "GameThree" && frame < 1000; frame++, sinceDrop++)
        {
            GameObject outline = GameObject.Find("Outline");
            // A bale drops only when the outline is within 0.2 units of perfectOutline and the
            // counter is above 2. The counter resets to 0 and climbs by 1 each frame, so the
            // earliest next drop comes 3 frames later and one alignment cannot drop twice.
            bool over = outline != null && sinceDrop > 2
                && Math.Abs(outline.transform.position.x - GameObject.Find("perfectOutline").transform.position.x) < 0.2f;
            // A click at 512,300 drops the bale. Other frames send no key and no click.
            Engine.Frame(null, over ? new Vector2(512, 300) : null);
            if (over)
            {
                bales++;
                sinceDrop = 0;
            }
        }

        Assert.Equal(4, bales);
        Assert.Equal("GameWin", Engine.Scene);
        Assert.InRange(StaticGameData.lastScore, 640, 800);
    }

    [Fact]
    public void InGameThreeABaleFarFromTheTargetLosesAfterTheFailAnimation()
    {
        Play("GameThree");

        // Dropping straight away, without checking the target, must miss. The next frame shows
        // hayDeath without playerSprite, and GameLost follows about 2 seconds later.
        Engine.Frame(null, new Vector2(512, 300));
        Engine.Frame();

        Assert.NotNull(GameObject.Find("hayDeath"));
        Assert.Null(GameObject.Find("playerSprite"));
        Run.LoadsAfter(2, "GameLost");
    }

    [Fact]
    public void InGameThreeFifteenSecondsOfGameTimeLose()
    {
        Play("GameThree");

        // No death at 12.4 seconds, but one by 12.6. Together with the roughly 2.5-second
        // countdown that Play waits through, the level ends about 15 seconds after it loads.
        Run.Seconds(12.4f);
        Assert.Null(GameObject.Find("hayDeath"));
        Run.Seconds(0.2f);

        Assert.NotNull(GameObject.Find("hayDeath"));
        Run.Until(() => Engine.Scene == "GameLost", 2.1f);
    }

    [Fact]
    public void TheCountdownStartsPlayAfterThreeSecondsOfGameTimeAndRemovesItself()
    {
        Run.Start();
        Run.Go("GameTwo");

        // Between 2.4 and 2.6 seconds after loading, the countdown's last number gives way to Go
        // and play starts. Half a second later DelayedStart is gone from the camera and Go is no
        // longer drawn.
        Run.Seconds(2.4f);
        Assert.True(Run.Drew("GameDelay/1"));
        Assert.False(StaticGameData.PlayGame);
        Run.Seconds(0.2f);
        Assert.True(StaticGameData.PlayGame);
        Assert.True(Run.Drew("GameDelay/Go"));
        Run.Seconds(0.5f);

        Assert.Null(GameObject.Find("Main Camera").GetComponent<DelayedStart>());
        Assert.False(Run.Drew("GameDelay/Go"));
    }

    [Fact]
    public void TheActionKeysAndButtonsSetTheActionOnlyWhilePlaying()
    {
        Play("GameTwo");

        // While playing, Q sets Red's index, 0. After Escape pauses the game, Q gives -1.
        Engine.Frame(KeyCode.Q);
        Assert.Equal(0, StaticGameData.actionPressed);

        Engine.Frame(KeyCode.Escape);
        Engine.Frame(KeyCode.Q);
        Assert.Equal(-1, StaticGameData.actionPressed);

        Engine.Frame(KeyCode.Escape);
        // The second Escape unpauses the game, and clicking a colour button sets its ColourKeys
        // position.
        string button = Engine.Drawn.First(drawn => drawn.kind == "button" && ColourKeys.ContainsKey(drawn.name)).name;
        Run.Click(button);
        Assert.Equal(ColourKeys.Keys.ToList().IndexOf(button), StaticGameData.actionPressed);
    }

    [Fact]
    public void PauseStopsTheClockUntilContinueAndExitResetsTheRun()
    {
        Play("GameTwo");
        GameObject player = GameObject.Find("Player");

        Engine.Frame(KeyCode.Escape);
        float x = player.transform.position.x;
        // With the time scale at 0, a second of frames leaves the player where it was.
        Run.Seconds(1);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(x, player.transform.position.x);
        Assert.True(Run.Drew("PausedScreen/PausedBackground"));

        Run.Click("PausedScreen/Continue");
        Run.Seconds(0.1f);
        Assert.Equal(1, Time.timeScale);
        Assert.True(player.transform.position.x > x);
        Assert.False(Run.Drew("PausedScreen/PausedBackground"));

        // Exit from pause must return to the title, zero the total score, clear paused and restore
        // the time scale to 1.
        StaticGameData.totalScore = 500;
        Engine.Frame(KeyCode.Escape);
        Run.Click("PausedScreen/Exit");
        Assert.Equal("TitleScreen", Engine.Scene);
        Assert.Equal(0, StaticGameData.totalScore);
        Assert.False(StaticGameData.paused);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TheTimeBarShowsWhileAPromptIsOpenAndTheLivesShow()
    {
        Play("GameTwo");

        Assert.False(Run.Drew("ActionBar/Background"));
        // Three life icons show, and the bar stays hidden until a prompt opens.
        Assert.Equal(3, Engine.Drawn.Count(drawn => drawn.name == "GameEndScreens/life"));
        Run.Until(() => Prompt() != null);
        // The bar is checked one frame after the prompt is first seen. It must go one frame after
        // the right key.
        Engine.Frame();
        Assert.True(Run.Drew("ActionBar/Background"));
        Assert.True(Run.Drew("ActionBar/Forground"));

        Engine.Frame(Prompt());
        Engine.Frame();
        Assert.False(Run.Drew("ActionBar/Background"));
    }
}
