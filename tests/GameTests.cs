/*
 * Drives the game one frame at a time through Host. The constructor rebuilds the scene before each
 * test, and Host.Step plays a 1/60 s frame with the given keys held. The asserts then read the
 * texts, the arm's angle, the ball flag, the lights and the quit flag. Input.GetKeyDown reports a
 * key only in the frame it first appears, because it compares with the frame before.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so all tests stay in this one class and run one at a time
public class GameTests
{
    public GameTests() => Host.Build();

    static void Frames(int count, params KeyCode[] keys)
    {
        for (int i = 0; i < count; i++) Host.Step(keys);
    }

    // 5 presses over 7 held frames, then the release
    static void MashFivePresses()
    {
        Host.Step(KeyCode.A);
        Host.Step(KeyCode.S);
        Host.Step(KeyCode.A);
        Host.Step(KeyCode.S);
        // The first of these frames is the fifth press, since the frame before held only S; the
        // other two hold A with no new press.
        Frames(3, KeyCode.A);
        Host.Step();
    }

    [Fact]
    public void KeyMashRoundLogsTheScoreAndSendsItOnceTheArmHasSwung()
    {
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        MashFivePresses();
        Assert.Contains("Key Count: 5", log.ToString());
        // 42.86 is 5 presses over 7 frames: 5 / (7/60 s) = 300/7. The time text 0.117 is the same
        // 7/60 s.
        Assert.Contains("Point: 42.86", log.ToString());
        Assert.Equal("", Host.ui.UI_KeyNum.text);

        Frames(8);
        Assert.InRange(Host.player.transform.eulerAngles.z, 350f, 360f);
        Assert.Equal("042", Host.ui.UI_Score.text);
        Assert.Equal("005", Host.ui.UI_KeyNum.text);
        Assert.Equal("0.117", Host.ui.UI_Time.text);
    }

    [Fact]
    public void HighScoreChangesOnlyOnAHigherScore()
    {
        MashFivePresses();
        Frames(130);
        Assert.Equal("042", Host.ui.UI_HighScore.text);

        // One press held for 12 frames gives 1 / (12/60 s) = 5.
        Frames(12, KeyCode.A);
        Frames(20);
        Assert.Equal("005", Host.ui.UI_Score.text);
        Assert.Equal("042", Host.ui.UI_HighScore.text);
    }

    [Fact]
    public void RoundResetsTheArmTwoSecondsAfterTheFirstHeldKey()
    {
        Frames(6, KeyCode.A);
        // 6 + 113 = 119 frames is one short of two seconds at 60 frames each; the 4 more frames
        // below pass it.
        Frames(113);
        Assert.NotEqual(90f, Host.player.transform.eulerAngles.z);
        Frames(4);
        Assert.Equal(90f, Host.player.transform.eulerAngles.z);

        // A key let go in the frame the round resets still ends its press and sends the score
        Host.Build();
        Frames(121, KeyCode.A);
        Frames(130);
        Assert.Equal("001", Host.ui.UI_KeyNum.text);
    }

    [Fact]
    public void BallIsAtRestUntilAScoreLiftsItAndAgainOnceItLands()
    {
        Host.Step();
        Assert.True(Host.gameManager.ballAtPosi);
        Frames(30, KeyCode.A);
        while (Host.ui.UI_Score.text == "") Host.Step();
        Host.Step();
        Assert.False(Host.gameManager.ballAtPosi);
        Frames(60);
        Assert.True(Host.gameManager.ballAtPosi);
    }

    [Fact]
    public void LightsStartRedRedYellowYellowAndFlipEachSecond()
    {
        Assert.Contains("lights RRYYRRYY", Host.Shown());
        Frames(59);
        Assert.Contains("lights RRYYRRYY", Host.Shown());
        Frames(2);
        Assert.Contains("lights YYRRYYRR", Host.Shown());
    }

    [Fact]
    public void RightMouseButtonQuitsAndTheLeftDoesNot()
    {
        // GetMouseButtonDown(n) reads KeyCode.Mouse0 + n, so Mouse1 is button 1.
        Host.Step(KeyCode.Mouse0);
        Assert.False(Application.hasQuit);
        Host.Step(KeyCode.Mouse1);
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void ScoreOfAThousandOrMoreShows999()
    {
        // All 27 keys from A to Space go down in one frame, giving 27 / (1/60 s) = 1620, so the
        // score text caps at 999.
        Host.Step(Enum.GetValues<KeyCode>().Where(k => k <= KeyCode.Space).ToArray());
        Frames(3);
        Assert.Equal("999", Host.ui.UI_Score.text);
        Assert.Equal("999", Host.ui.UI_HighScore.text);
        Assert.Equal("027", Host.ui.UI_KeyNum.text);
    }
}
