using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Runs the game as the player does: the player's scenes, their frames, keys and clicks.
/// </summary>
static class Run
{
    static readonly string[] Levels = (string[])StaticGameData.levelArray.Clone();

    /// <summary>
    /// Starts the game with the levels in their first order and runs it into the title.
    /// </summary>
    public static void Start()
    {
        StaticGameData.levelArray = (string[])Levels.Clone();
        Engine.Start(Scenes.All);
        Frames(2);
    }

    public static void Frames(int count)
    {
        for (int frame = 0; frame < count; frame++)
        {
            Engine.Frame();
        }
    }

    public static void Seconds(float seconds)
    {
        Frames((int)Math.Round(seconds / Engine.FrameTime));
    }

    /// <summary>
    /// The scene loads after about that many seconds, not before.
    /// </summary>
    public static void LoadsAfter(float seconds, string scene)
    {
        string before = Engine.Scene;
        Seconds(seconds - 0.1f);
        Assert.Equal(before, Engine.Scene);
        Seconds(0.2f);
        Assert.Equal(scene, Engine.Scene);
    }

    /// <summary>
    /// Asks for the scene, which loads at the end of a frame.
    /// </summary>
    public static void Go(string scene)
    {
        Application.LoadLevel(scene);
        Engine.Frame();
        Assert.Equal(scene, Engine.Scene);
    }

    public static bool Drew(string name)
    {
        return Engine.Drawn.Any(drawn => drawn.name == name);
    }

    /// <summary>
    /// Clicks the middle of what the last frame drew under that name.
    /// </summary>
    public static void Click(string name)
    {
        Rect rect = Engine.Drawn.Last(drawn => drawn.name == name).rect;
        Engine.Frame(null, new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2));
    }

    /// <summary>
    /// Runs frames until done, or fails after that many seconds.
    /// </summary>
    public static void Until(Func<bool> done, float seconds = 30)
    {
        for (int frame = 0; !done(); frame++)
        {
            Assert.True(frame < seconds / Engine.FrameTime, "timed out");
            Engine.Frame();
        }
    }

    /// <summary>
    /// What the game logged while it did that.
    /// </summary>
    public static string Logged(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }
}
