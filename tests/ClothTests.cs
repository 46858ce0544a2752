/*
 * Tests that walk the cloth levels Level5 and Level9 through spraying, ironing, marking and
 * cutting. They run scripts through Play and read the resulting UI state with Find, Group and
 * SpriteOf. ClothTests uses the level's own Set2, Set5, Set7 and Set9 steps and checks that each
 * step enables the next tool. ClothRuleTests sends raw touches through Engine.Touch and reads the
 * static mark and cut counters directly.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ClothTests : Scene
{
    public ClothTests()
    {
        // StartMark and StartCut are static, so a value left by another test would carry over;
        // clearing them means no swipe counts until a Set step turns marking or cutting on.
        Level5.StartMark = Level5.StartCut = Level9.StartMark = Level9.StartCut = false;
    }

    static string Swipes(int count)
    {
        // Each swipe is a 300-unit vertical drag from (100,100) to (100,400); for example,
        // Swipes(2) gives four touch lines.
        return string.Concat(Enumerable.Repeat("touch began 100 100\ntouch ended 100 400\n", count));
    }

    static string Help()
    {
        return Find("help").GetComponent<Text>().text;
    }

    /// <summary>Spray, iron, mark and cut, checking each step's hand-over on the way; lastLine is the
    /// marker's and the scissor's last line sprite.</summary>
    static void PrepareCloth(string level, string markScript, string cutScript, int marks, int cuts, string lastLine, string ready)
    {
        // The marker and scissor scripts are added before any step runs, so the later swipes have
        // a handler; the 1.5 s wait comes before the spray button is expected to be usable.
        Play($"load {level}\nset {level} IonSpeed 0.25\nadd {markScript}\nadd {cutScript}\nwait 1.5");
        Assert.True(Group("sp_btn").interactable);

        Play($"call {level} Set2\nwait 3");
        Assert.Equal("water_splash", SpriteOf("wrinkle"));
        Assert.True(Group("ion_btn").interactable);
        Assert.StartsWith("Iron cloth to remove wrinkles", Help());

        Play($"call {level} Set5\ntouch moved 4 3 3");
        Assert.NotEqual(0f, Find("IonBox").transform.position.x);
        Assert.True(Find("loader").transform.localScale.y > 1);
        Assert.Equal(0f, Group("IonBox").alpha);
        Assert.True(Group("mar_btn").interactable);

        Play($"call {level} Set7\nwait 1.5\n{Swipes(marks)}wait 1");
        // lastLine holds two sprite names separated by a space: the first is the marker's, the
        // second the scissor's. For the shirt, 8 marks must end on MLines[8].
        Assert.Equal(lastLine.Split(' ')[0], Find(markScript).transform.GetChild(0).GetComponent<Image>().sprite.name);
        Assert.True(Group("sc_btn").interactable);

        Play($"call {level} Set9\nwait 1.5\n{Swipes(cuts)}wait 1");
        // For the shirt, 10 cuts must end on MLines[10]; once cutting ends, the cloth shows
        // cutCloth and the help text and Arrow mark it as ready.
        Assert.Equal(lastLine.Split(' ')[1], Find(cutScript).transform.GetChild(0).GetComponent<Image>().sprite.name);
        Assert.Equal("cutCloth", SpriteOf("ClothColor"));
        Assert.Equal(ready, Help());
        Assert.Equal(1f, Group("Arrow").alpha);
        Assert.True(Group("Arrow").interactable);
    }

    [Fact]
    public void ShirtClothIsSprayedIronedMarkedAndCut()
    {
        PrepareCloth("Level5", "MarkLineSwipe", "SwipeCutLevel5", 8, 10, "MLines[8] MLines[10]", "The shirt is now ready for stitching");
    }

    [Fact]
    public void PantsClothIsSprayedIronedMarkedAndCut()
    {
        PrepareCloth("Level9", "SwipeController", "SwipeCutLevel9", 6, 6, "MLines[7] MLines[7]", "The pants are now ready for stitching!");
    }
}

public class ClothRuleTests : Scene
{
    public ClothRuleTests()
    {
        Level5.StartMark = Level5.StartCut = false;
    }

    /// <summary>
    /// Sends only a Began and an Ended touch with no Moved in between, so only the two end points
    /// matter.
    /// </summary>
    static void Swipe(float fromX, float fromY, float toX, float toY)
    {
        Engine.Touch(TouchPhase.Began, fromX, fromY);
        Engine.Touch(TouchPhase.Ended, toX, toY);
    }

    [Fact]
    public void SprayingGivesTheIronOnlyAtStageOne()
    {
        Play("load Level5");
        var level = Find("Level5").GetComponent<Level5>();
        // At the default stage, WaitTime does not enable the iron. At stage 1 it enables it and
        // moves Stages on to 2.
        level.StartCoroutine(level.WaitTime(0.1f));
        Engine.Wait(0.2f);
        Assert.False(Group("ion_btn").interactable);

        level.Stages = 1;
        level.StartCoroutine(level.WaitTime(0.1f));
        Engine.Wait(0.2f);
        Assert.True(Group("ion_btn").interactable);
        Assert.Equal(2, level.Stages);
    }

    [Fact]
    public void OnlyLongEnoughSwipesCountAndOnlyOnceMarkingOrCuttingStarted()
    {
        // Both minimum swipe distances are set to 50, so a swipe shorter than 50 on both axes
        // counts for neither.
        Play("load Level5\nadd MarkLineSwipe\nadd SwipeCutLevel5\nset MarkLineSwipe minSwipeDistX 50\nset MarkLineSwipe minSwipeDistY 50");
        Level5.mcount = 0;
        Level5.ccount = 0;
        // This 300-unit swipe is ignored because StartMark is still false.
        Swipe(100, 100, 100, 400);
        Assert.Equal(0, Level5.mcount);
        Assert.Equal(0, Level5.ccount);

        Level5.StartMark = true;
        // A move of 40 by 30 is under 50 on both axes, so it is ignored. The next swipe moves 200
        // in x and counts as one mark. It counts no cut, because StartCut stays false.
        Swipe(100, 100, 140, 130);
        Assert.Equal(0, Level5.mcount);
        Swipe(100, 100, 300, 130);
        Assert.Equal(1, Level5.mcount);
        Assert.Equal(0, Level5.ccount);
    }
}
