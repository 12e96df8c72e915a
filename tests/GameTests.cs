/*
 * Each test drives an Example directly, passing to Frame the keys held and the names of the
 * triggers the ball is inside, then checks the scene, object states and static counters. Save's
 * unlock flags, the finish coin counts, Time.timeScale, the pending scene and the quit flag are
 * static, so the constructor resets them and one test's state cannot leak into the next.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    readonly Example game = new Example();

    public GameTests()
    {
        Save.LVL1 = Save.LVL2 = Save.LVL3 = false;
        LVL1_Finish.Coins = LVL2_Finish.Coins = 0;
        Time.timeScale = 1f;
        SceneManager.sceneToLoad = null;
        Application.quitting = false;
    }

    void Frames(int count, params string[] words)
    {
        for (int i = 0; i < count; i++) game.Frame(words);
    }

    bool Active(string name) => game.Find(name).activeSelf;

    [Fact]
    public void KeysPushTheBall()
    {
        game.LoadScene(1);
        var body = game.Ball.GetComponent<Rigidbody>();
        game.Frame("w", "d");
        Example.Send(game.Ball, "Update"); // one more frame drawn, no physics step
        Assert.Equal("(-0.06, 0.00, 0.06)", body.velocity.ToString());
        // Holding the opposite keys for one frame must bring the velocity back to exactly zero.
        game.Frame("s", "a");
        Assert.Equal("(0.00, 0.00, 0.00)", body.velocity.ToString());
    }

    [Fact]
    public void EscapeQuitsAfterItsFrame()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        // Main prints one line for the escape frame and then stops because quitting is set, so the
        // w line is never read.
        Console.SetIn(new StringReader("escape\nw\n"));
        Example.Main();
        Assert.Equal("scene 0 ball (0.00, 0.00, 0.00) camera (0.00, 5.00, -10.00) timeScale 1 active: Player Camera Save Died",
            output.ToString().Trim());
    }

    [Fact]
    public void CameraFollowsTheBall()
    {
        game.LoadScene(0);
        Frames(30, "d");
        // After 30 frames holding d, x stays 0 and y stays 5, while z has moved from the -10
        // offset to -9.44.
        Assert.Equal("(0.00, 5.00, -9.44)", game.Find("Camera").transform.position.ToString());
    }

    [Fact]
    public void HubShowsPortalsOnceUnlocked()
    {
        game.LoadScene(0);
        // With no keys held, LVL1 is still hidden after 245 frames and shown by frame 255.
        Frames(245);
        Assert.False(Active("LVL1"));
        Frames(10);
        Assert.True(Active("LVL1"));
        Save.LVL2 = true;
        game.LoadScene(0);
        game.Frame();
        Assert.True(Active("LVL1") && Active("LVL2") && !Active("LVL3"));
    }

    [Fact]
    public void ShownPortalsLoadTheirLevels()
    {
        Save.LVL1 = Save.LVL2 = Save.LVL3 = true;
        for (int level = 1; level <= 3; level++)
        {
            game.LoadScene(0);
            // One empty frame lets the hub show its portals first; Frame sends triggers only to
            // active objects.
            Frames(1);
            game.Frame("LVL" + level);
            Assert.Equal(level, game.Scene);
        }
    }

    [Fact]
    public void HubDeathZoneReloadsTheHub()
    {
        game.LoadScene(0);
        var ball = game.Ball;
        game.Frame("Died");
        Assert.Equal(0, game.Scene);
        // LoadScene builds new objects, so a different ball proves the hub was reloaded rather
        // than kept.
        Assert.NotSame(ball, game.Ball);
    }

    [Fact]
    public void CoinsCountOnceAndDisappear()
    {
        game.LoadScene(1);
        Frames(2, "Coin1");
        game.LoadScene(2);
        // Coin8 exists only in level 2, which has 8 coins; two frames inside a coin count it once,
        // because Frame sends OnTriggerEnter only to objects not touched the frame before.
        Frames(2, "Coin8");
        Assert.Equal((1, 1), (LVL1_Finish.Coins, LVL2_Finish.Coins));
        Assert.False(Active("Coin8"));
    }

    [Fact]
    public void DyingInALevelReloadsItAndResetsItsCoins()
    {
        for (int level = 1; level <= 2; level++)
        {
            game.LoadScene(level);
            game.Frame("Coin1");
            // Dying reloads the same level with Coin1 active again, and both counters end at 0.
            game.Frame("Died");
            Assert.Equal(level, game.Scene);
            Assert.True(Active("Coin1"));
        }
        Assert.Equal((0, 0), (LVL1_Finish.Coins, LVL2_Finish.Coins));
    }

    [Fact]
    public void FinishNeedsAllCoinsThenUnlocksTheNextLevel()
    {
        for (int level = 1; level <= 2; level++)
        {
            game.LoadScene(level);
            // Takes every coin but the last, e.g. Coin1 to Coin3 of 4 in level 1 and Coin1 to
            // Coin7 of 8 in level 2.
            game.Frame(Enumerable.Range(1, level * 4 - 1).Select(i => "Coin" + i).ToArray());
            game.Frame("Finish");
            Assert.Equal(level, game.Scene);
            game.Frame("Coin" + level * 4);
            game.Frame("Finish");
            Assert.Equal(0, game.Scene);
        }
        Assert.True(Save.LVL2 && Save.LVL3);
    }

    [Fact]
    public void SlowMotionCoinShowsOnARollOf3AndHalvesTime()
    {
        var log = new StringWriter();
        Console.SetOut(log);
        // Reloads up to 200 times until FrozeCoin is shown; after each load the last logged line
        // ends in 3 exactly when the coin is active.
        for (int tries = 0; tries < 200 && game.Find("FrozeCoin")?.activeSelf != true; tries++)
        {
            game.LoadScene(3);
            Assert.Equal(log.ToString().TrimEnd().EndsWith("3"), Active("FrozeCoin"));
        }
        game.Frame("FrozeCoin");
        Assert.Equal(0.5f, Time.timeScale);
        Assert.False(Active("FrozeCoin"));
        game.LoadScene(3);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void RedPlatformGivesWayAfterContactThatIsNeverReset()
    {
        game.LoadScene(3);
        // Contact counts add up across the empty frame: still active after 29 frames of contact,
        // gone within 32.
        Frames(15, "RedPlatforn");
        Frames(1);
        Frames(14, "RedPlatforn");
        Assert.True(Active("RedPlatforn"));
        Frames(3, "RedPlatforn");
        Assert.False(Active("RedPlatforn"));
    }

    [Fact]
    public void TriggersIgnoreOtherColliders()
    {
        // These objects are never added to Objects, so Frame ignores them and only the direct Send
        // calls reach the scripts; the rock is tagged Player but is not a SphereCollider, and the
        // other is a SphereCollider left Untagged.
        var rock = new GameObject("Rock") { tag = "Player" }.AddComponent(typeof(Collider));
        var untagged = new GameObject("Ball").AddComponent(typeof(SphereCollider));
        game.LoadScene(0);
        Example.Send(game.Find("LVL1"), "OnTriggerEnter", rock);
        Example.Send(game.Find("Died"), "OnTriggerStay", untagged);
        game.LoadScene(1);
        Example.Send(game.Find("Coin1"), "OnTriggerStay", untagged);
        game.LoadScene(3);
        // 40 stays, more than the 32 frames of contact that break the platform for the ball.
        for (int i = 0; i < 40; i++) Example.Send(game.Find("RedPlatforn"), "OnTriggerStay", untagged);
        Assert.Null(SceneManager.sceneToLoad);
        Assert.Equal(0, LVL1_Finish.Coins);
        Assert.True(Active("RedPlatforn"));
    }
}
