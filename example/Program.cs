// Plays the scenes as the Unity player would.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        // Every scene load goes through Build, which makes all objects of the named scene after
        // the old ones are cleared.
        SceneManager.build = Build;
        Load("menu");
        Console.WriteLine("Connected: " + Variables.isConnect);
        foreach (var arg in args)
        {
            // Each argument is one game: for example "57,20,40" holds the mouse for 57 frames,
            // lets go for 20, holds for 40, then lets go until game over.
            Play(arg.Split(',').Select(int.Parse).ToArray());
            var tiling = Get<Renderer>("Crater").material.mainTextureScale;
            var button = GameObject.Find("Button 1");
            Console.WriteLine($"Music: {Get<AudioSource>("Music").isPlaying}, ad: {Get<AdMobPlugin>("AdMob").shown}, "
                + $"Button 1: {button != null}, crater tiling: {tiling.x} x {tiling.y}");
            if (button != null)
            {
                // The click queues the leaderboard, which loads at the end of the click's frame;
                // Load(null) then runs one more frame so its scripts start and its texts print.
                Click("Button 1");
                Load(null);
            }
            Load("menu");
        }
    }

    /// <summary>
    /// Scenes are matched by exact name, and an unknown name builds nothing, leaving an empty
    /// scene.
    /// </summary>
    public static void Build(string scene)
    {
        if (scene == "menu")
        {
            Make("Main Camera", typeof(CameraMenu));
            Make("Record", typeof(Text), typeof(MenuRecord));
            Make("Start", typeof(Button), typeof(StartGame));
        }
        if (scene == "loading")
        {
            Make("Loading", typeof(Loading));
        }
        if (scene == "scene1")
        {
            var player = Make("Player", typeof(SpriteRenderer), typeof(Rigidbody2D));
            var camera = Make("Main Camera", typeof(Camera), typeof(CameraVariables), typeof(Clouds));
            // With the camera parented to the player, the camera's position follows the player's.
            camera.transform.parent = player.transform;
            camera.GetComponent<Camera>().orthographicSize = 2;
            var cloud = Make("Cloud", typeof(SpriteRenderer), typeof(Collider2D), typeof(CloudBehaviourScript));
            // The cloud only serves as a template: while inactive it gets no Start or Update, and
            // Find and the collision checks skip it.
            cloud.SetActive(false);
            camera.GetComponent<Clouds>().cloudObject = cloud.transform;
            Make("Music", typeof(AudioSource));
            Make("TextScore", typeof(Text)).tag = "TextScore";
            Make("ButtonMenu", typeof(Button)).tag = "ButtonMenu";
            var script = player.AddComponent<PlayerBehaviourScript>();
            script.sprites = new[] { new Sprite(), new Sprite() };
            script.panelGameOver = Make("Panel");
            script.textScoreMenu = Make("Score", typeof(Text));
            script.textRecordMenu = Make("Record", typeof(Text));
            script.textStatusMenu = Make("Status", typeof(Text));
            var button = Make("Button 1", typeof(Button));
            button.GetComponent<Button>().onClick.AddListener(() => Application.LoadLevel("leaderboard"));
            // Under the panel these share its active state, because Find and FindObjectsOfType
            // skip anything below an inactive parent.
            foreach (var child in new[] { script.textScoreMenu, script.textRecordMenu, script.textStatusMenu, button })
            {
                child.transform.parent = script.panelGameOver.transform;
            }
            script.admob = Make("AdMob", typeof(AdMobPlugin));
            Make("Crater", typeof(Renderer), typeof(TexTilingScript)).transform.localScale = new Vector3(20, 2, 1);
        }
        if (scene == "leaderboard")
        {
            var report = Make("Score", typeof(Text), typeof(ScoreReport));
            report.GetComponent<ScoreReport>().textScoreMenu = report;
            for (int i = 1; i <= 6; i++)
            {
                Make("Text " + i, typeof(Text));
            }
            Make("Leaderboard", typeof(Leaderboards));
        }
    }

    // Start, then the mouse held and let go for the frame counts in turn, then let go until game over.
    public static void Play(params int[] frames)
    {
        Click("Start");
        // After the click's frame the loading scene is up, and this extra frame brings in scene1
        // before any input.
        SceneManager.Frame();
        for (int i = 0; i < frames.Length; i++)
        {
            // Counts at even positions hold the mouse, and those at odd positions release it.
            Run(frames[i], i % 2 == 0);
        }
        while (!CameraVariables.Instance.gameOver)
        {
            Run(1, false);
        }
        Load(null);
    }

    public static void Run(int frames, bool held)
    {
        // The input stays as set for the whole batch and afterwards, until the next Run.
        Input.held = held ? new() { KeyCode.Mouse0 } : new();
        for (int i = 0; i < frames; i++)
        {
            SceneManager.Frame();
        }
    }

    // Loads the scene (or stays) and prints its texts after a frame.
    public static void Load(string scene)
    {
        if (scene != null)
        {
            SceneManager.LoadScene(scene);
        }
        SceneManager.Frame();
        // Texts print in creation order, and only from active objects.
        foreach (var text in GameObject.FindObjectsOfType<Text>())
        {
            Console.WriteLine(text.text);
        }
    }

    public static void Click(string button)
    {
        // This throws NullReferenceException if no active object has that name; the frame after
        // the click lets any scene the listener queued load.
        Get<Button>(button).onClick.Invoke();
        SceneManager.Frame();
    }

    /// <summary>
    /// GetComponent gives null when the object lacks a T, but a missing object throws.
    /// </summary>
    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    static GameObject Make(string name, params Type[] components)
    {
        // The constructor adds the Transform first, and each listed component gets Awake as soon
        // as it is added, so a component listed later is still absent during an earlier one's
        // Awake.
        var made = new GameObject(name);
        foreach (var type in components)
        {
            made.AddComponent(type);
        }
        return made;
    }
}
