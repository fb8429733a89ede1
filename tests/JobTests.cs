/*
 * Drives Program as a player would: each test builds a scene, feeds input lines to Frame and
 * checks the scene list and component fields left behind. BuildTitle and BuildPlay clear the
 * shared scene first, but Program's static references and its started set carry over from test to
 * test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class: the engine's statics are shared, so no two tests may run at once.
public class JobTests
{
    [Fact]
    public void TitleFadesOnAnyKeyThenLoadsPlayScene()
    {
        var sprite = Program.BuildTitle().GetComponent<SpriteRenderer>();
        Program.Frame("");
        Assert.Equal(1f, sprite.color.a);
        // A non-numeric word still counts as a key press, which is what starts the fade.
        Program.Frame("go");
        Assert.Equal(0.8f, sprite.color.a, 3);
        Program.Frame("");
        Program.Frame("");
        Program.Frame("");
        Program.Frame("");
        // Four blank frames after the key press there is still no play scene; the fifth must bring
        // it in through Frame's end-of-frame check.
        Assert.DoesNotContain(Program.player, GameObject.scene);
        Program.Frame("");
        Assert.Contains(Program.player, GameObject.scene);
    }

    [Fact]
    public void BackgroundOffsetGrowsEachFrame()
    {
        Program.BuildPlay();
        Program.Frame("");
        Program.Frame("");
        // Two frames give 0.2, so the test expects the y offset to grow by 0.1 per frame.
        Assert.Equal(0.2f, Program.background.GetComponent<Renderer>().material.GetTextureOffset("_MainTex").y, 3);
    }

    [Fact]
    public void OnlyHorizontalInputTurnsPlayer()
    {
        Program.BuildPlay();
        var sprite = Program.player.GetComponent<SpriteRenderer>();
        Program.Frame("-1");
        Assert.True(sprite.flipX);
        // Vertical input with a zero horizontal axis is expected to leave flipX false, and so is a
        // rightward move after a leftward one.
        Program.Frame("0 1");
        Assert.False(sprite.flipX);
        Program.Frame("-1");
        Program.Frame("1");
        Assert.False(sprite.flipX);
    }

    [Theory]
    [InlineData("-0.5", -1, 0)]
    [InlineData("0 1", 0, 2)]
    [InlineData("", 0, 0)]
    public void AxesTimesSpeedBecomeVelocity(string line, float x, float y)
    {
        // The expected velocities are twice the axes: "-0.5" gives -1, and "0 1" gives (0, 2).
        Program.BuildPlay();
        Program.Frame(line);
        Assert.Equal(new Vector2(x, y), Program.player.GetComponent<Rigidbody2D>().velocity);
    }

    [Fact]
    public void SpaceFiresShotAtShotPoint()
    {
        Program.BuildPlay();
        Program.Frame("");
        // The template shot lies outside the scene, so no shot is counted until space is pressed.
        Assert.DoesNotContain(GameObject.scene, o => o.name == "Snot Shot");
        Program.Frame("space");
        var shotPoint = Program.player.GetComponent<PlayerMovementController>().shotPoint;
        Assert.Equal(shotPoint.transform.position, GameObject.scene.Single(o => o.name == "Snot Shot").transform.position);
    }
}
