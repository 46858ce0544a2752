/*
 * Tests for the shirt and pants decoration levels (Level7 and Level11), the hub Level3 and the
 * dress-up Level12. Each test drives a level's public methods through Play and checks the sprites,
 * alphas and gameStat fields those calls leave behind. The gameStat fields carry choices from one
 * level to the next, so the hub and dress-up tests first set them in earlier levels or directly.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class DesignTests : Scene
{
    public DesignTests()
    {
        // Loading Level2 zeroes the shared gameStat fields, as the menu test shows, so each test
        // starts with no garment chosen or finished.
        Play("load Level2");
    }

    [Fact]
    public void ShirtIsDecoratedFromTheTraysAndMarkedDone()
    {
        Play("load Level7");
        Assert.Equal(0f, Group("ButtonTray").alpha);
        Assert.Equal(1f, Group("NextButton").alpha);
        Assert.Equal(1, gameStat.LevelShirt);

        // The trays are paged. After tray 2 is opened, NextBtn hides Buttons[2], makes Buttons[3]
        // usable and swaps Next for Prev; PrevBtn then restores page 2 and hides Prev again.
        Play("call Level7 MoveTrayIn 2\ncall Level7 NextBtn");
        Assert.Equal(1f, Group("ButtonTray").alpha);
        Assert.Equal(0f, Group("Buttons[2]").alpha);
        Assert.True(Group("Buttons[3]").interactable);
        Assert.Equal(1f, Group("PrevButton").alpha);
        Assert.Equal(0f, Group("NextButton").alpha);
        Play("call Level7 PrevBtn");
        Assert.Equal(1f, Group("Buttons[2]").alpha);
        Assert.Equal(0f, Group("Buttons[3]").alpha);
        Assert.Equal(0f, Group("PrevButton").alpha);

        // Each Change call with a number n shows that part's sprite named part_n (button_2,
        // colar_1 and so on) and stores n in the matching gameStat field.
        Play("call Level7 ChangeButton 2\ncall Level7 ChangeColar 1\ncall Level7 ChangePocket 3\ncall Level7 ChangeDesign 1\ncall Level7 ChangePattern 2");
        Assert.Equal("button_2", SpriteOf("shirtbutton"));
        Assert.Equal(1f, Group("shirtbutton").alpha);
        Assert.Equal("colar_1", SpriteOf("shirtcolar"));
        Assert.Equal("pocket_3", SpriteOf("shirtpocket"));
        Assert.Equal("design_1", SpriteOf("shirtdesign"));
        Assert.Equal("pattern_2", SpriteOf("shirtpattern"));
        // The array order is button, collar, pocket, design, pattern, matching the order of the
        // Change calls above.
        Assert.Equal(new[] { 2, 1, 3, 1, 2 }, new[] { gameStat.shirtButt, gameStat.shirtCola, gameStat.shirtPock, gameStat.shirtDesi, gameStat.shirtPatte });
    }

    [Fact]
    public void PantsAreDecoratedFromTheTraysAndMarkedDone()
    {
        Play("load Level11\ncall Level11 ChangeBelt 2\ncall Level11 ChangePocket 1\ncall Level11 ChangePattern 3");
        Assert.Equal(1, gameStat.LevelPant);
        Assert.Equal("pbelt_2", SpriteOf("pantbelt"));
        Assert.Equal("ppocket_1", SpriteOf("pantpocket"));
        Assert.Equal("ppattern_3", SpriteOf("pantpattern"));
        Assert.Equal(1f, Group("pantpattern").alpha);
        Assert.Equal(new[] { 2, 1, 3 }, new[] { gameStat.pantBelt, gameStat.pantPock, gameStat.pantPatte });
    }

    [Fact]
    public void RemoveDressTakesOffThePartOfTheOpenPagesRange()
    {
        Play("load Level7\ncall Level7 ChangeButton 1\ncall Level7 ChangeColar 1\ncall Level7 ChangePocket 1\ncall Level7 ChangeDesign 1\ncall Level7 ChangePattern 1");
        // With tray 5 open, RemoveDress clears only the pocket, the third field, and hides its
        // image.
        Play("call Level7 MoveTrayIn 5\ncall Level7 RemoveDress");
        Assert.Equal(new[] { 1, 1, 0, 1, 1 }, new[] { gameStat.shirtButt, gameStat.shirtCola, gameStat.shirtPock, gameStat.shirtDesi, gameStat.shirtPatte });
        Assert.Equal(0f, Group("shirtpocket").alpha);
        // Tray 0 then clears the button and tray 9 the pattern, leaving only the collar and design
        // set.
        Play("call Level7 MoveTrayIn 0\ncall Level7 RemoveDress\ncall Level7 MoveTrayIn 9\ncall Level7 RemoveDress");
        Assert.Equal(new[] { 0, 1, 0, 1, 0 }, new[] { gameStat.shirtButt, gameStat.shirtCola, gameStat.shirtPock, gameStat.shirtDesi, gameStat.shirtPatte });

        // On the pants level, tray 3 clears the pocket; in the next step tray 4 clears the
        // pattern.
        Play("load Level11\ncall Level11 ChangeBelt 1\ncall Level11 ChangePocket 1\ncall Level11 ChangePattern 1\ncall Level11 MoveTrayIn 3\ncall Level11 RemoveDress");
        Assert.Equal(new[] { 1, 0, 1 }, new[] { gameStat.pantBelt, gameStat.pantPock, gameStat.pantPatte });
        Play("call Level11 MoveTrayIn 4\ncall Level11 RemoveDress");
        Assert.Equal(new[] { 1, 0, 0 }, new[] { gameStat.pantBelt, gameStat.pantPock, gameStat.pantPatte });
    }

    [Fact]
    public void HubShowsEachFinishedGarmentWithItsParts()
    {
        // Shirt colour 6 and pants colour 4 are chosen in their colour levels, then parts are
        // added. The hub shows that colour 6 tints to (33,186,255,255) and colour 4 to
        // (133,213,0,255).
        Play("load Level4\ncall Level4 ChangeColor 6\nload Level7\ncall Level7 ChangeButton 2\ncall Level7 ChangeDesign 1");
        Play("load Level8\ncall Level8 ChangeColor 4\nload Level11\ncall Level11 ChangeBelt 2");
        Play("load Level3");
        Assert.Equal(1f, Group("sTick").alpha);
        Assert.Equal(1f, Group("pTick").alpha);
        Assert.Equal(1f, Group("ShirtDesign").alpha);
        Assert.Equal(1f, Group("PantDesign").alpha);
        Assert.Equal("(33,186,255,255)", Colour("sColor"));
        Assert.Equal("(133,213,0,255)", Colour("pColor"));
        Assert.Equal("button_2", SpriteOf("sButton"));
        Assert.Equal("design_1", SpriteOf("sDesign"));
        // No pocket was chosen, so shirtPock is still 0 and the hub hides the shirt pocket.
        Assert.Equal(0f, Group("sPocket").alpha);
        Assert.Equal("pbelt_2", SpriteOf("pBelt"));
        Assert.Equal(1f, Group("Arrow").alpha);
        Assert.True(Group("Arrow").interactable);
    }

    [Fact]
    public void HubOpensAGarmentsLevelsOnlyWhileItIsUnfinished()
    {
        // The 0.4 s wait goes past the 0.3 s load delay seen in LevelTests, so the scene has
        // switched.
        Play("load Level3\ncall Level3 GoShirt Level4\nwait 0.4");
        Assert.Equal("Level4", Engine.scene);
        Play("load Level3\ncall Level3 GoPant Level8\nwait 0.4");
        Assert.Equal("Level8", Engine.scene);

        // With both garments finished, neither call leaves the hub.
        gameStat.LevelShirt = gameStat.LevelPant = 1;
        Play("load Level3\ncall Level3 GoShirt Level4\ncall Level3 GoPant Level8\nwait 0.4");
        Assert.Equal("Level3", Engine.scene);
    }

    [Fact]
    public void DressUpShowsTheChosenCharacterAndGarmentsThenEndsWithAScreenshot()
    {
        // The fields are set directly rather than through the levels. Shirt colour 3 and pants
        // colour 9 give (235,62,255,255) and black, as in LevelTests.
        gameStat.charNo = 2;
        gameStat.shirtColor = 3;
        gameStat.pantColor = 9;
        gameStat.shirtCola = 2;
        gameStat.pantPock = 1;
        var screenshot = Path.Combine(Application.dataPath, "Screenshot.png");
        // The file is deleted first, so File.Exists at the end shows that ScreenShot wrote it.
        File.Delete(screenshot);

        Play("load Level12");
        // Character 2 shows only the second of the three character images.
        Assert.Equal(new[] { 0f, 1f, 0f }, new[] { Group("anim1").alpha, Group("anim2").alpha, Group("anim3").alpha });
        Assert.Equal("(235,62,255,255)", Colour("sColor"));
        Assert.Equal("(0,0,0,255)", Colour("pColor"));
        Assert.Equal("colar_2", SpriteOf("sColar"));
        Assert.Equal("ppocket_1", SpriteOf("pPocket"));
        // shirtButt is 0 after the reset, so the button image is hidden.
        Assert.Equal(0f, Group("sButton").alpha);

        Play("call Level12 SetGlass 2\ncall Level12 SetShoe 1\ncall Level12 MoveTrayIn tray1");
        // The argument is one past the index: SetGlass 2 gives Glasses[1] and SetShoe 1 gives
        // Shoes[0].
        Assert.Equal("Glasses[1]", SpriteOf("Glass"));
        Assert.Equal("Shoes[0]", SpriteOf("Shoe"));
        Assert.True(Group("tray1").interactable);
        Assert.Equal(1f, Group("ButTray").alpha);
        Play("call Level12 MoveTrayOut tray1\ncall Level12 MoveTrayIn tray2\ncall Level12 EndGame\ncall Level12 ScreenShot");
        Assert.Equal(0f, Group("tray1").alpha);
        Assert.False(Group("tray2").interactable);
        Assert.Equal(0f, Group("Arrow").alpha);
        Assert.Equal(0f, Group("Icon1").alpha);
        Assert.True(Group("Repla").interactable);
        Assert.Equal(1f, Group("explode").alpha);
        Assert.True(Group("cam").interactable);
        Assert.True(File.Exists(screenshot));
    }
}
