/*
 * Checks that the colour levels tint the cloth and store the choice in gameStat, and that
 * SceneManager.LoadLevel switches scenes after a delay.
 */
using Xunit;

public class LevelTests : Scene
{
    [Fact]
    public void ColourLevelsTintTheClothAndKeepTheChoice()
    {
        Play("load Level4\ncall Level4 ChangeColor 3");
        Assert.Equal("(235,62,255,255)", Colour("ClothColor"));
        Assert.Equal(3, gameStat.shirtColor);

        Play("load Level8\ncall Level8 ChangeColor 9");
        Assert.Equal("(0,0,0,255)", Colour("ClothColor"));
        Assert.Equal(9, gameStat.pantColor);
    }

    [Fact]
    public void LoadLevelOpensTheNamedLevelAfterThreeTenthsOfASecond()
    {
        // At 0.28 s the old scene is still loaded; the further 0.04 s brings the total to 0.32 s,
        // past the switch, which also removes the SceneManager object.
        Play("load Level4\nadd SceneManager\ncall SceneManager LoadLevel Level8\nwait 0.28");
        Assert.Equal("Level4", UnityEngine.Engine.scene);
        Play("wait 0.04");
        Assert.Equal("Level8", UnityEngine.Engine.scene);
        Assert.Null(Find("SceneManager"));
    }
}
