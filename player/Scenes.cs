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

    /// <summary>
    /// A roof whose top is y = 0, with four panels that break unless a plank is placed over them.
    /// </summary>
    static void GameTwo()
    {
        MoveCamera moveCamera = Level().AddComponent<MoveCamera>();
        moveCamera.useSpeedMod = true;
        moveCamera.distance = 20;
        GameObject player = Box("Player", -0.25f, 0.25f, 0, 1, false);
        player.AddComponent<Animator>();
        player.AddComponent<Rigidbody2D>();
        GameTwoManager manager = new GameObject("GameData").AddComponent<GameTwoManager>();
        Box("Roof", -2, 4, -1, 0, false);
        for (int n = 1; n <= 4; n++)
        {
            Box("Roof", 4 * n + 1.5f, n < 4 ? 4 * n + 4 : 22, -1, 0, false);
            Wire(manager, Box("fixedRoof" + n, 4 * n, 4 * n + 1.5f, -1, 0, false));
            Box("DeathBox" + n, 4 * n, 4 * n + 1.5f, -0.05f, 0.05f, true).AddComponent<DeathBox>().number = n;
            Wire(manager, Box("plank" + n, 4 * n - 0.5f, 4 * n + 2, 0, 0.2f, false)).SetActive(false);
            Wire(manager, new GameObject("BrokenRoof" + n)).SetActive(false);
            Wire(manager, new GameObject("BrokenRoofShard" + n)).SetActive(false);
            Box("PlankPlaceTrigger" + n, 4 * n - 3.1f, 4 * n - 2.9f, -0.5f, 1.5f, true).AddComponent<PlankPlaceTrigger>().boxNumber = n - 1;
        }
        Box("FinishedBox", 19.9f, 20.1f, -0.5f, 1.5f, true).AddComponent<FinishedBox>();
    }

    /// <summary>
    /// Bales dropped from the sweeping outline onto the perfect one.
    /// </summary>
    static void GameThree()
    {
        Level();
        GameObject data = new GameObject("GameData");
        GameThreeManager manager = data.AddComponent<GameThreeManager>();
        data.AddComponent<BoxCollider2D>().size = new Vector2(100, 100);
        manager.hayDeath = new GameObject("hayDeath");
        manager.hayDeath.SetActive(false);
        manager.failBackground = new GameObject("failBackground");
        manager.failBackground.SetActive(false);
        manager.playerSprite = new GameObject("playerSprite");
        manager.outlineH = new Sprite { name = "outlineH" };
        manager.outlineV = new Sprite { name = "outlineV" };
        foreach ((string name, float x) in new[] { ("Outline", -3f), ("perfectOutline", 0f) })
        {
            GameObject outline = new GameObject(name);
            outline.transform.position = new Vector3(x, 0.1f, 0);
            outline.AddComponent<SpriteRenderer>();
        }
        new GameObject("Player").AddComponent<Animator>();
    }

    /// <summary>
    /// What both levels have: the AudioSource, and Main Camera with the HUD.
    /// </summary>
    static GameObject Level()
    {
        new GameObject("AudioSource").AddComponent<AudioSource>();
        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<GameButtons>();
        camera.AddComponent<DelayedStart>();
        camera.AddComponent<ActionTimeBar>();
        camera.AddComponent<DisplayLives>();
        camera.AddComponent<PausedToggleButton>();
        camera.AddComponent<PausedScreen>();
        camera.AddComponent<AudioToggleButton>();
        return camera;
    }

    /// <summary>
    /// An object with a box collider between those edges.
    /// </summary>
    static GameObject Box(string name, float left, float right, float bottom, float top, bool isTrigger)
    {
        GameObject box = new GameObject(name);
        box.transform.position = new Vector3((left + right) / 2, (bottom + top) / 2, 0);
        BoxCollider2D collider = box.AddComponent<BoxCollider2D>();
        collider.size = new Vector2(right - left, top - bottom);
        collider.isTrigger = isTrigger;
        return box;
    }

    /// <summary>
    /// Sets the manager's public field of the object's name to the object, as the editor would.
    /// </summary>
    static GameObject Wire(GameTwoManager manager, GameObject gameObject)
    {
        typeof(GameTwoManager).GetField(gameObject.name).SetValue(manager, gameObject);
        return gameObject;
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
