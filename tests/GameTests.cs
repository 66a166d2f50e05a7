/*
 * xUnit tests that drive Program's scene builders through the stub frame loop, checking the menu,
 * loading, flight, scoring, game over and leaderboard. The constructor resets the build hook, sets
 * the saved record to 0 and writes a fresh score board. Engine state such as objects, PlayerPrefs,
 * Input and Time is static and carries over between tests, so every test loads a scene before it
 * asserts.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Program;

public class GameTests
{
    public GameTests()
    {
        SceneManager.build = Build;
        PlayerPrefs.SetInt("Player Score", 0);
        // Only the best score per Clouds user counts, so an scores 47 (not 41), zed is dropped as
        // Other, and the top six read an 47, bo 35, fe 4, ed 3, di 2, cy 1, leaving out go at 0.
        Board("Clouds,an,41\nClouds,bo,35\nClouds,an,47\nOther,zed,99\nClouds,cy,1\nClouds,di,2\nClouds,ed,3\nClouds,fe,4\nClouds,go,0");
    }

    static void Board(string lines)
    {
        // Each call writes a new temp file and points APP42_SCORES at it, so a test can replace
        // the board or, by clearing the variable, remove it.
        var path = Path.GetTempFileName();
        File.WriteAllText(path, lines);
        Environment.SetEnvironmentVariable("APP42_SCORES", path);
    }

    static string Text(string name) => Get<Text>(name).text;

    static bool Thrusting(int frames)
    {
        Run(frames, true);
        // This returns whether the Player's sprite ends as the second of the two sprites Build
        // gives it.
        return Get<SpriteRenderer>("Player").sprite == Get<PlayerBehaviourScript>("Player").sprites[1];
    }

    [Fact]
    public void MenuShowsTheRecord()
    {
        PlayerPrefs.SetInt("Player Score", 7);
        Load("menu");
        Assert.Equal("Record: 7", Text("Record"));
    }

    [Fact]
    public void ConnectionNeedsTheBoardAndHidesButton1()
    {
        Load("menu");
        Assert.True(Variables.isConnect);
        Environment.SetEnvironmentVariable("APP42_SCORES", null);
        Load("menu");
        Assert.False(Variables.isConnect);
        // With no counts, the game starts and the mouse is released until game over.
        Play();
        Assert.Null(GameObject.Find("Button 1"));
    }

    [Fact]
    public void StartLoadsLoadingThenScene1()
    {
        Load("menu");
        Click("Start");
        Assert.NotNull(GameObject.Find("Loading"));
        SceneManager.Frame();
        Assert.NotNull(GameObject.Find("Player"));
    }

    [Fact]
    public void SetupMeasuresTheCameraLaysCloudsAndTilesTheCrater()
    {
        Load("scene1");
        var camera = CameraVariables.Instance;
        // With orthographicSize 2 from Build and the stub's aspect of 1, both sizes are expected
        // to be 4, and the inactive cloud template is not among the 11 clouds counted.
        Assert.Equal((4f, 4f, 11), (camera.heightCamera, camera.widthCamera, GameObject.FindObjectsOfType<CloudBehaviourScript>().Length));
        var tiling = Get<Renderer>("Crater").material.mainTextureScale;
        Assert.Equal((20f, 2f), (tiling.x, tiling.y));
    }

    [Fact]
    public void FlightThrustsWhileHeldThenWaitsForACloud()
    {
        SceneManager.LoadScene("scene1");
        Assert.True(Thrusting(57));
        Assert.True(Get<Transform>("Player").position.y > 2);
        Assert.False(Thrusting(10));
        Assert.True(Get<Transform>("Player").position.y > 2.3f);
        Run(1, false);
        // Right after release, holding for 30 frames still shows no thrust sprite, but the next 10
        // held frames do.
        Assert.False(Thrusting(30));
        Assert.True(Thrusting(10));
    }

    [Fact]
    public void ReachedCloudsScoreAndPassedOnesMakeRoom()
    {
        SceneManager.LoadScene("scene1");
        Run(57, true);
        Assert.Equal("Score: 2", Text("TextScore"));
        Run(20, false);
        Run(40, true);
        Run(40, false);
        Assert.Equal("Score: 4", Text("TextScore"));
        var clouds = GameObject.FindObjectsOfType<CloudBehaviourScript>().Select(c => c.transform.position.x);
        Assert.True(clouds.Count() == 11 && clouds.Max() < 0 && clouds.Min() < -10.5f);
    }

    [Fact]
    public void GameOverShowsThePanelAndKeepsTheRecord()
    {
        Load("menu");
        Play(57, 20, 40);
        Assert.Null(GameObject.Find("TextScore") ?? GameObject.Find("ButtonMenu"));
        Assert.False(Get<AudioSource>("Music").isPlaying);
        Assert.True(Get<AdMobPlugin>("AdMob").shown);
        // The first game scores 5 over a record of 0, and the record text still shows the old
        // record.
        Assert.Equal("Score: 5 Record: 0 New Record!", Text("Score") + " " + Text("Record") + " " + Text("Status"));
        Load("menu");
        Play(57);
        // A second game of 57 held frames scores 4, which is below 5, so the record stays and the
        // status reads Game Over.
        Assert.Equal("Record: 5 Game Over!", Text("Record") + " " + Text("Status"));
        Assert.Equal(5, PlayerPrefs.GetInt("Player Score"));
    }

    [Fact]
    public void Button1ShowsTheScoreAndTheTopSix()
    {
        Load("menu");
        Play(57);
        Click("Button 1");
        // The click queues the leaderboard for the end of its frame, and Load(null) runs one more
        // frame so the scene's scripts fill in the texts.
        Load(null);
        Assert.Equal("Score: 4", Text("Score"));
        var top = new[] { "an = 47", "bo = 35", "fe = 4", "ed = 3", "di = 2", "cy = 1" };
        Assert.Equal(top, Enumerable.Range(1, 6).Select(i => Text("Text " + i)));
    }

    [Fact]
    public void LeaderboardWithoutTheGameLogsTheException()
    {
        Board("Other,zed,99");
        var log = new StringWriter();
        Console.SetOut(log);
        Load("leaderboard");
        // With only another game on the board the callback gets an exception, so Text 1 stays null
        // and ScoreBoardResponse logs the exception.
        Assert.Null(Text("Text 1"));
        Assert.Contains("Exception : System.Exception: No scores for game Clouds", log.ToString());
    }
}
