/*
 * Drives the ball level scripts through Program.Wire, one Host.Frame and Program.Play, then checks
 * how each reacts to a landing tag: the velocity set on its Rigidbody, which colour object is
 * active, which panel shows and whether the ball is destroyed. Start colours are checked only
 * after that first frame. LevelRuleTests reuses BallTests.Bounce for levels with other start
 * colours.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scene and the stored preferences are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BallTests
{
    /// <summary>
    /// Index i is the platform tag for the colour at index i of the arrays the tests build from
    /// sarirenk, kirmizirenk, mavirenk and yesilrenk, in that order.
    /// </summary>
    internal static readonly string[] Tags = { "SariZemin", "KirmiziZemin", "MaviZemin", "YesilZemin" };

    /// <summary>Lands on the shown colour's platform: a bounce, and the next colour differs.</summary>
    internal static void Bounce(MonoBehaviour level, GameObject[] colours)
    {
        // Find returns the first active colour, and its position picks the matching tag from Tags.
        var left = System.Array.Find(colours, o => o.activeSelf);
        Program.Play(level, Tags[System.Array.IndexOf(colours, left)]);
        Assert.Equal(new Vector3(3, 12, 0), level.GetComponent<Rigidbody>().velocity);
        Assert.False(level.gameObject.destroyed);
        // Each bounce must show a different colour object, so repeated calls walk through the
        // colours.
        Assert.NotSame(left, System.Array.Find(colours, o => o.activeSelf));
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void ShownColourBouncesAndAnotherColourBreaksTheBall(int colour)
    {
        var level = (ball)Program.Wire("ball", 1);
        Host.Frame();
        var colours = new[] { level.sarirenk, level.kirmizirenk, level.mavirenk, level.yesilrenk };
        Assert.True(level.sarirenk.activeSelf);
        // The first loop makes many colour changes. The second loop stops as soon as
        // colours[colour] is shown, or after 100 more bounces.
        for (var i = 0; i < 100; i++)
            Bounce(level, colours);
        for (var i = 0; i < 100 && !colours[colour].activeSelf; i++)
            Bounce(level, colours);

        // Plays the next colour's tag, wrapping round, so colour 3 plays Tags[0], SariZemin. The
        // broken-ball clone is found by the shown colour object's name followed by olum(Clone).
        Program.Play(level, Tags[(colour + 1) % 4]);
        Assert.Contains(Host.Objects, o => o.name == colours[colour].name + "olum(Clone)" && o.activeSelf);
        Assert.True(level.bolumGecilemedi.activeSelf);
        Assert.True(level.gameObject.destroyed);
    }
}

public class LevelRuleTests
{
    [Fact]
    public void ZeminBouncesAndDusmeFails()
    {
        var level = (ball)Program.Wire("ball", 1);
        Host.Frame();

        Program.Play(level, "Zemin");
        Assert.Equal(new Vector3(3, 12, 0), level.GetComponent<Rigidbody>().velocity);
        Assert.False(level.gameObject.destroyed);

        Program.Play(level, "Dusme");
        Assert.True(level.bolumGecilemedi.activeSelf);
        Assert.True(level.gameObject.destroyed);
    }

    [Theory]
    [InlineData(0, 5, 5)]
    [InlineData(9, 5, 9)]
    public void FinishStoresDegerOnlyWhenGreaterThanStored(int stored, int deger, int expected)
    {
        // PlayerPrefs is shared by the process, so it is seeded first. With stored 0 and deger 5
        // the result is 5, and with stored 9 and deger 5 it stays 9.
        PlayerPrefs.SetInt("GenelToplam", stored);
        // The deger passed to Program.Wire is the value Finish compares with GenelToplam.
        var level = (ball)Program.Wire("ball", deger);
        Host.Frame();

        Program.Play(level, "Finish");
        Assert.Equal(expected, PlayerPrefs.GetInt("GenelToplam"));
        // Finish clears the sideways speed and hops straight up. It also shows bolumuGecildi and
        // destroys bolumGecilemedi.
        Assert.Equal(new Vector3(0, 12, 0), level.GetComponent<Rigidbody>().velocity);
        Assert.True(level.bolumuGecildi.activeSelf);
        Assert.True(level.bolumGecilemedi.destroyed);
    }

    [Fact]
    public void LowBounceLevelBouncesLowerAndHopsLowerAtTheFinish()
    {
        var level = (ballkirk)Program.Wire("ballkirk", 1);
        Host.Frame();

        Program.Play(level, "SariZemin");
        // ballkirk sets lower speeds than ball: (2,7,0) on a colour and (0,8,0) at Finish.
        Assert.Equal(new Vector3(2, 7, 0), level.GetComponent<Rigidbody>().velocity);
        Program.Play(level, "Finish");
        Assert.Equal(new Vector3(0, 8, 0), level.GetComponent<Rigidbody>().velocity);
    }

    [Theory]
    [InlineData("KirmiziZemin", false)]
    [InlineData("SariZemin", true)]
    public void RedStartLevelStartsOnKirmizirenk(string tag, bool breaks)
    {
        var level = (ballbes)Program.Wire("ballbes", 1);
        Host.Frame();
        Assert.True(level.kirmizirenk.activeSelf);
        Assert.False(level.sarirenk.activeSelf);

        Program.Play(level, tag);
        // breaks is true only for a tag that differs from the red start colour. The clone is
        // looked up by name in Host.Objects.
        Assert.Equal(breaks, level.gameObject.destroyed);
        Assert.Equal(breaks, Host.Objects.Any(o => o.name == "kirmizirenkolum(Clone)"));
    }

    [Fact]
    public void ThreeColourLevelNeverShowsYesilrenk()
    {
        var level = (ballonbiryirmi)Program.Wire("ballonbiryirmi", 1);
        Host.Frame();
        Assert.True(level.mavirenk.activeSelf);
        var colours = new[] { level.sarirenk, level.kirmizirenk, level.mavirenk, level.yesilrenk };
        // The check runs after every bounce, so yesilrenk must never be shown, not even for a
        // single bounce.
        for (var i = 0; i < 200; i++)
        {
            BallTests.Bounce(level, colours);
            Assert.False(level.yesilrenk.activeSelf);
        }

        // Since yesilrenk is never the shown colour, its tag always breaks the ball.
        Program.Play(level, "YesilZemin");
        Assert.True(level.gameObject.destroyed);
    }

    [Theory]
    [InlineData("SariZemin")]
    [InlineData("KirmiziZemin")]
    [InlineData("MaviZemin")]
    [InlineData("YesilZemin")]
    public void ColourlessLevelBouncesOnEveryColour(string tag)
    {
        var level = (ballbirbes)Program.Wire("ballbirbes", 1);
        Host.Frame();

        // ballbirbes gives the same bounce on every colour tag, so no colour breaks the ball.
        Program.Play(level, tag);
        Assert.Equal(new Vector3(3, 12, 0), level.GetComponent<Rigidbody>().velocity);
        Assert.False(level.gameObject.destroyed);
    }

    [Fact]
    public void ColourlessLevelKeepsTheFailPanelAfterTheFinish()
    {
        var level = (ballbirbes)Program.Wire("ballbirbes", 1);
        Host.Frame();

        // Finish leaves bolumGecilemedi in place here, so Dusme can still show it after the level
        // is passed.
        Program.Play(level, "Finish");
        Assert.True(level.bolumuGecildi.activeSelf);
        Program.Play(level, "Dusme");
        Assert.True(level.bolumGecilemedi.activeSelf);
        Assert.True(level.gameObject.destroyed);
    }
}
