using System;
using UnityEngine;

/// <summary>
/// The build's scenes, made in code: the objects that the scripts find and the fields that they read.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// In build order, index 0 first.
    /// </summary>
    public static readonly (string name, Action build)[] All =
    {
        ("Loading", Loading),
        ("TitleScreen", TitleScreen),
        ("GameTwo", GameTwo),
        ("GameThree", GameThree),
        ("GameWin", GameWin),
        ("GameLost", GameLost),
    };

    static void Loading()
    {
        GameObject music = new GameObject("BackgroundMusic");
        music.AddComponent<AudioSource>();
        music.AddComponent<DontDistoryOnLoad>();
        new GameObject("LoadingScreen").AddComponent<LoadingScreen>();
    }

    static void TitleScreen()
    {
        new GameObject("AudioSource").AddComponent<AudioSource>();
        GameObject title = new GameObject("TitleScreen");
        title.AddComponent<TitleScreenGUI>();
        title.AddComponent<AudioToggleButton>();
    }

    static void GameTwo()
    {
    }

    static void GameThree()
    {
    }

    static void GameWin()
    {
        new GameObject("AudioSource").AddComponent<AudioSource>();
        new GameObject("GameWon").AddComponent<GameWon>().GS = new GUIStyle();
    }

    static void GameLost()
    {
        new GameObject("AudioSource").AddComponent<AudioSource>();
        new GameObject("GameFailed").AddComponent<GameFailed>().GS = new GUIStyle();
    }
}
