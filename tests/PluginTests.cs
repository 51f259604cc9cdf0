/*
 * Checks the pop-up dialogs answered through simulated native callbacks, the preview's Back
 * button, the screenshot callback, the in-app init result and the singleton base class. Printed
 * captures console output around a run of clicks, so tests can compare what the handlers print.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using SA.WP8.API;
using UnityEngine;
using Xunit;

public class PluginTests : GameTest
{
    /// <summary>
    /// Swaps Console.Out for a StringWriter while play runs, then returns the text. The finally
    /// restores the old writer even when an assertion inside play throws, so later tests do not
    /// write into a discarded buffer.
    /// </summary>
    static string Printed(Action play)
    {
        TextWriter console = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        try { play(); }
        finally { Console.SetOut(console); }
        return printed.ToString();
    }

    [Fact]
    public void PopUpsReportTheAnswerAndGoAway()
    {
        Open(11);
        string printed = Printed(() =>
        {
            // Each entry pairs the button to click with the callback to send. They run in order,
            // which is why the expected output has Dialog twice, YES first and NO last.
            foreach (string answer in new[] { "Dialog OnOkDel", "Message onPopUpCallBack", "RateUs OnCancelDel", "Dialog OnCancelDel" })
            {
                string[] w = answer.Split(' ');
                Click(w[0]);
                // RateUs is sent to WP8RateUsPopUp; the other buttons go to WP8 plus the button
                // word, so Dialog becomes WP8Dialog. An empty reply means the send was accepted.
                Assert.Equal("", Game.Do("send WP8" + (w[0] == "RateUs" ? "RateUsPopUp" : w[0]) + " " + w[1]));
                // The frame lets the answered pop-up remove itself before the next click.
                Host.Frame();
            }
        });
        Assert.Equal("Dialog: YES\nMessage: YES\nRateUs: DECLINED\nDialog: NO\n", printed);
        Assert.Null(Find<WP8PopupBase>());
    }

    [Fact]
    public void TheBackButtonReturnsToThePreviewsFirstScene()
    {
        Open(11, 2);
        // The Back button is absent at first. After Menu loads scene 0, Back leads to scene 11
        // again, with two frames after each click for the load.
        Assert.DoesNotContain("Back", GUI.shown);
        Click("Menu");
        Host.Frames(2);
        Assert.Equal(0, Application.loadedLevel);
        Click("Back");
        Host.Frames(2);
        Assert.Equal(11, Application.loadedLevel);
    }

    [Fact]
    public void SaveScreenshotReachesScreenshotReadyOncePerCall()
    {
        Open(11);
        Assert.Equal(256, Find<MultimediaSceneController>().SampleImage.sprite.texture.width);
        string printed = Printed(() => { Click("SaveScreenshot"); Click("SaveScreenshot"); });
        // Two clicks must give exactly two markers, so a doubled or missed callback changes the
        // count.
        Assert.Equal(2, Regex.Matches(printed, @"\[ScreenshotReady\]").Count);
    }

    [Fact]
    public void InAppsInitSucceedsOnlyOnStatusZeroAndListsNoUnpaidProducts()
    {
        // Only status 0 succeeds; a non-zero status such as 3 fails.
        Assert.True(new WP8_InAppsInitResult(0).IsSucceeded);
        Assert.False(new WP8_InAppsInitResult(3).IsSucceeded);
        Assert.Empty(new WP8_InAppsInitResult(0).Products);
    }

    /// <summary>
    /// An empty subclass, so everything checked comes from WPN_Singletone itself.
    /// </summary>
    class Probe : WPN_Singletone<Probe> { }

    [Fact]
    public void ASingletoneIsMadeWhenMissingAndKeptOnce()
    {
        Assert.False(Probe.HasInstance);
        Probe probe = Probe.instance;
        Assert.Same(probe, Probe.instance);
        Assert.Equal("Probe", probe.name);
        Assert.Single(UnityEngine.Object.FindObjectsOfType<Probe>());

        // Unity destroys objects at the end of the frame, so one frame must pass before
        // HasInstance turns false; the next access then builds a new object.
        UnityEngine.Object.Destroy(probe.gameObject);
        Host.Frame();
        Assert.False(Probe.HasInstance);
        Assert.NotSame(probe, Probe.instance);
    }
}
