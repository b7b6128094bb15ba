/*
 * Checks the menu, trigger and ad scripts through what they change: the level asked of
 * Application, the quit flag, a trigger's kooo object and the ad lines written to the console.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ScriptTests
{
    [Fact]
    public void SplashLoadsAnamenuikiAfter2Point4Seconds()
    {
        Program.Wire("anamenu", 1);
        // Nothing is loaded at 2.38 seconds and the load is asked for by 2.48 seconds.
        Program.Run(2.38f);
        Assert.Null(Application.levelAsked);
        Program.Run(0.1f);
        Assert.Equal("anamenuiki", Application.levelAsked);
    }

    [Theory]
    [InlineData("basla", "menu")]
    [InlineData("credits", "credits")]
    public void MenuButtonsLoadTheirLevel(string button, string levelName)
    {
        var menu = Program.Wire("anamenuiidoku", 1);
        Program.Play(menu, button);
        Assert.Equal(levelName, Application.levelAsked);
        Assert.False(Application.quitting);
    }

    [Fact]
    public void ExitQuitsThePlayer()
    {
        var menu = Program.Wire("anamenuiidoku", 1);
        Program.Play(menu, "exit");
        Assert.True(Application.quitting);
    }

    [Theory]
    [InlineData("Finish", true)]
    [InlineData("Zemin", false)]
    public void FinishTriggerTurnsKoooOn(string tag, bool on)
    {
        var trigger = (erisim)Program.Wire("erisim", 1);
        Host.Frame();
        Program.Play(trigger, tag);
        Assert.Equal(on, trigger.kooo.activeSelf);
    }

    [Fact]
    public void InterstitialShowsOnceAndIsReplacedWhenClosed()
    {
        var output = new StringWriter();
        var console = Console.Out;
        // The ad script's console output goes into a buffer. The finally block restores the
        // console even when the run throws.
        Console.SetOut(output);
        try
        {
            Program.Wire("ReklamInterstitial", 1);
            Program.Run(1f);
        }
        finally
        {
            Console.SetOut(console);
        }
        // Only MobileAds and Interstitial lines count, and each is cut before " for ". A kept line
        // without " for " makes IndexOf return -1, and Substring then throws. The expected order
        // shows that closing an interstitial destroys it and loads a new one.
        var lines = Array.FindAll(output.ToString().Split('\n'), l => l.StartsWith("MobileAds") || l.StartsWith("Interstitial"));
        Assert.Equal(new[] { "MobileAds initialised", "Interstitial loaded", "Interstitial shown", "Interstitial destroyed", "Interstitial loaded" },
            Array.ConvertAll(lines, l => l.Substring(0, l.IndexOf(" for "))));
    }
}
