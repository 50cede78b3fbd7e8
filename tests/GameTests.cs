/*
 * Drives MainGame through Program's BuildScene and RunFrame and reads the game back through the
 * Status string, whose fields are target, value, status, result and the names of the active
 * buttons. The tests cover a round with no touch, the grade for a touch at a set distance from the
 * target, sharing with the plugin's answer, and the ad request plus the Escape quit. Input, Time,
 * Application, the ad flag and Console output are static, so every test shares them.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    // Stops _offset off a target below 1000, away from its nearer end, plus a half.
    static MainGame PlayTo(int _offset)
    {
        MainGame game = Program.BuildScene();
        // Rerolls until the target is not 1000, so the 500 split below picks which end to count
        // from.
        do
        {
            game.RestartGame();
        }
        while (game.m_targetTextBox.text == "1000");
        int target = int.Parse(game.m_targetTextBox.text);
        Program.RunFrame(game, 3.5f, null);
        // Each pass is a 0.001 s frame; for example, target 300 and offset 5 give 611 frames.
        for (int i = 0; i <= 2 * (target < 500 ? target + _offset : target - _offset); i++)
        {
            Program.RunFrame(game, 0.001f, null);
        }
        Program.RunFrame(game, 0, "");
        return game;
    }

    [Fact]
    public void RoundWithoutTouchIsMissed()
    {
        MainGame game = Program.BuildScene();
        Program.RunFrame(game, 0.5f, "RestartGame");
        foreach (string count in new[] { "3", "2", "1", "0" })
        {
            // Touching during the 3, 2, 1, 0 countdown leaves the value at 0 and does not end the
            // round.
            Assert.EndsWith(" | 0 | " + count + " |  |  | ", Program.Status(game));
            Program.RunFrame(game, 1, "");
        }
        Assert.EndsWith(" | 500 |  |  |  | ", Program.Status(game));
        Program.RunFrame(game, 1, null);
        // A frame without a touch after the value shows ends the round as Missed.
        Assert.EndsWith(" | Missed! | RestartGame | ", Program.Status(game));
    }

    [Theory]
    [InlineData(0, "PERFECT!!!")]
    [InlineData(5, "Lucky!!")]
    [InlineData(20, "Close!!")]
    [InlineData(21, "Too Bad!")]
    public void TouchGradesTheValue(int _offset, string _result)
    {
        Assert.EndsWith(" | " + _result + " | RestartGame | FacebookShare", Program.Status(PlayTo(_offset)));
    }

    [Fact]
    public void ShareAndPluginAnswer()
    {
        MainGame game = PlayTo(20);
        StringWriter output = new StringWriter();
        // The stub prints the caption to Console, so output is swapped to capture it.
        Console.SetOut(output);
        Program.RunFrame(game, 0, "FacebookShare");
        Assert.Contains("I got Close!! Can You Get Perfect?", output.ToString());
        // The plugin's answer reaches the results box unchanged.
        Program.RunFrame(game, 0, "ScreenshotResult Shared!");
        Assert.Equal("Shared!", game.m_resultsTextBox.text);
    }

    [Fact]
    public void StartLoadsAdThenBackKeyQuits()
    {
        MainGame game = Program.BuildScene();
        // The ad was already requested by Start inside BuildScene.
        Assert.True(AdmobAd.s_interstitialAdRequested);
        Assert.EndsWith(" | RestartGame | ", Program.Status(game));
        Program.RunFrame(game, 0, "esc");
        Assert.True(Application.hasQuit);
    }
}
