using System.Linq;
using UnityEngine;
using Xunit;

// The scene and the stored preferences are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BallTests
{
    [Fact]
    public void ShownColourBouncesAndAnotherColourBreaksTheBall()
    {
        var level = (ball)Program.Wire("ball", 1);
        Host.Frame();
        Assert.True(level.sarirenk.activeSelf);

        Program.Play(level, "SariZemin");
        Assert.Equal(new Vector3(3, 12, 0), level.GetComponent<Rigidbody>().velocity);
        Assert.Equal(1, level.GetComponent<AudioSource>().played);

        var shown = new[] { level.kirmizirenk, level.mavirenk, level.yesilrenk }.Single(o => o.activeSelf);
        var other = shown == level.kirmizirenk ? "MaviZemin" : "KirmiziZemin";
        Program.Play(level, other);
        Assert.Contains(Host.Objects, o => o.name == shown.name + "olum(Clone)" && o.activeSelf);
        Assert.True(level.bolumGecilemedi.activeSelf);
        Assert.True(level.gameObject.destroyed);
    }
}
