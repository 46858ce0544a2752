/*
 * Runs the sewing levels through Scene's command player and checks the scene state at three
 * points: after bobbin 3 is chosen, one second into sewing, and four seconds after sewing starts.
 * Each test sets a stored garment colour before the shared Sew steps and then checks the resulting
 * cloth colour.
 */
using UnityEngine;
using Xunit;

public class SewingTests : Scene
{
    /// <summary>Choose bobbin 3, sew, and read the machine during the sewing and the final panel after it.</summary>
    static void Sew(string level)
    {
        Play($"load {level}\ncall {level} selectBobin 3");
        Assert.Equal("(255,145,0,255)", Colour("LineColor"));
        Assert.Equal("(255,145,0,255)", Colour("LineColor2"));
        Assert.Equal("Bobins[3]", SpriteOf("bobin"));
        Assert.Equal(1f, Group("Shirt").alpha);
        Assert.Equal(0f, Group("Arrow1").alpha);
        Assert.Equal(1f, Group("Arrow4").alpha);

        // Waiting one second reads the machine while it is still sewing.
        Play($"call {level} sewShirt\nwait 1");
        Assert.True(Find("Machine").GetComponent<Animator>().GetBool("SewOn"));
        Assert.True(Find("Machine").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0f, Group("finalPanel").alpha);

        // Waiting three more seconds, four in total, reads the scene after sewing has finished.
        Play("wait 3");
        Assert.False(Find("Machine").GetComponent<Animator>().GetBool("SewOn"));
        Assert.False(Find("Machine").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(1f, Group("finalPanel").alpha);
        Assert.Equal(0f, Group("Shirt").alpha);
        Assert.Equal(0f, Group("Line").alpha);
        Assert.True(Group("ArrowLast").interactable);
    }

    [Fact]
    public void ShirtIsSewnWithTheChosenBobbin()
    {
        // The colour is set before the level loads, so ClothColor reflects it.
        gameStat.shirtColor = 2;
        Sew("Level6");
        Assert.Equal(0f, Group("hidePanel").alpha);
        Assert.Equal("(0,100,0,255)", Colour("ClothColor"));
    }

    [Fact]
    public void PantsAreSewnWithTheChosenBobbin()
    {
        gameStat.pantColor = 4;
        Sew("Level10");
        Assert.Equal("(133,213,0,255)", Colour("ClothColor"));
    }
}
