/*
 * Xunit tests drive the game through Program.LoadScene and check both object state and a console
 * log. Xunit makes a new GameTests instance per test, so the constructor points Console at a fresh
 * StringWriter, puts StaticData.Sound back to 1 and builds a new scene with a new press counter.
 * The stubs print sound, ad, analytics and URL events to that writer, so most tests compare the
 * tail of the log with EndsWith.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    readonly StringWriter output = new();
    readonly GameScript game;

    public GameTests()
    {
        Console.SetOut(output);
        StaticData.Sound = 1;
        game = Program.LoadScene();
    }

    /// <summary>
    /// Stands in for the clip's end event, as Program.Main does, because the stub Animator never
    /// fires it.
    /// </summary>
    void EndScan()
    {
        game.Scan();
        game.diaphragm.AnimationsEnd();
    }

    [Fact]
    public void ScanShowsResultWhenAnimationEnds()
    {
        game.ActionButtonTap();
        // This tap lands during the scan; the log check below expects it to add no event.
        game.ActionButtonTap();
        Assert.False(game.resultPanel.gameObject.activeSelf);
        game.diaphragm.AnimationsEnd();
        Assert.True(game.resultPanel.gameObject.activeSelf);
        Assert.InRange(int.Parse(game.resultPanel.resultText.text.TrimEnd('%')), 0, 100);
        // Console.WriteLine writes Environment.NewLine, so these "\n" checks only hold where the
        // newline is "\n".
        Assert.EndsWith("StartSession\nAnalytics: Start scan\nSound: play\nAnalytics: End scan\n", output.ToString());
    }

    [Fact]
    public void TapOnResultHidesIt()
    {
        EndScan();
        // Cleared so the assertion below shows the tap restored the label.
        game.actionButtonText.text = "";
        game.ActionButtonTap();
        Assert.False(game.resultPanel.gameObject.activeSelf);
        Assert.Equal("Скан", game.actionButtonText.text);
        game.ActionButtonTap();
        Assert.EndsWith("End scan\nAnalytics: Start scan\nSound: play\n", output.ToString());
    }

    [Fact]
    public void MainMenuDuringScanResets()
    {
        EndScan();
        game.Scan();
        // The image is moved and the menu hidden so the asserts can see ToMainMenu reset both.
        game.scanImage.position = new Vector3 { y = 5 };
        game.startPanel.SetActive(false);
        game.ToMainMenu();
        Assert.Equal(new Vector3(), game.scanImage.position);
        Assert.Equal("", game.resultPanel.resultText.text);
        Assert.False(game.resultPanel.gameObject.activeSelf);
        Assert.True(game.startPanel.activeSelf);
        game.Scan();
        Assert.EndsWith("stop\nAnalytics: Main menu opened\nAnalytics: Start scan\nSound: play\n", output.ToString());
    }

    [Fact]
    public void SoundSetting()
    {
        game.SoundOff();
        Assert.False(game.soundChecker.activeSelf);
        EndScan();
        Assert.DoesNotContain("Sound", output.ToString());
        game.ToogleSound();
        Assert.True(game.soundChecker.activeSelf);
        // With 2 the test expects Scan still to play sound, and the next ToogleSound to give 0.
        StaticData.Sound = 2;
        game.Scan();
        Assert.EndsWith("Sound: play\n", output.ToString());
        game.ToogleSound();
        Assert.Equal(0, StaticData.Sound);
        game.SoundOn();
        Assert.Equal(1, StaticData.Sound);
    }

    [Fact]
    public void OnlyThirdResultShowsAd()
    {
        EndScan();
        EndScan();
        Assert.DoesNotContain("Ad:", output.ToString());
        // With the default of 3, this third result is expected to log the ad just before "End
        // scan".
        EndScan();
        Assert.EndsWith("Ad: interstitial\nAnalytics: End scan\n", output.ToString());
    }

    [Fact]
    public void SessionStoreAndExit()
    {
        game.ToGP();
        game.Exit();
        Assert.False(Application.isPlaying);
        // Exit only stops the loop, so the quit message is sent by hand as Main does.
        Program.Send(game, "OnApplicationQuit");
        Assert.Equal("Analytics: StartSession\nOpen: https://play.google.com/store/apps/developer?id=exampledeveloper\nAnalytics: EndSession\n", output.ToString());
    }

    [Fact]
    public void AnalyticsHelperEvents()
    {
        // string.Join prints each KeyValuePair as "[result, 73]".
        UnityAnalyticsHelper.LogEventWithNameAndParams("Share", new Dictionary<string, object> { ["result"] = 73 });
        UnityAnalyticsHelper.NoAdsButtonCicked();
        UnityAnalyticsHelper.NoAdsPurchased();
        Assert.EndsWith("Analytics: Share [result, 73]\nAnalytics: NoAdsClicked\nAnalytics: NoAdsPurchased\n", output.ToString());
    }
}
