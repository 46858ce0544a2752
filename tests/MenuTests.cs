/*
 * Tests for the menu scripts: character choice in Level2, the mute toggle, the exit panel, and the
 * gameStat helpers that show, hide, activate and enable objects. They set state through Play,
 * gameStat fields and AudioListener, then read back alphas, scales, sprites and flags.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
    [Fact]
    public void CharacterChoiceResetsTheGameAndLightsTheChosenGlow()
    {
        // Non-zero values are set first so the reset done by loading Level2 can be seen.
        gameStat.charNo = 2;
        gameStat.LevelShirt = gameStat.LevelPant = gameStat.shirtPock = gameStat.pantBelt = 1;
        Play("load Level2");
        Assert.Equal(new[] { 0, 0, 0, 0, 0 }, new[] { gameStat.charNo, gameStat.LevelShirt, gameStat.LevelPant, gameStat.shirtPock, gameStat.pantBelt });

        // Choosing a character lights only its glow; choosing another moves the light to it.
        Play("call Level2 CharacterNo 1\nwait 0.1");
        Assert.Equal(new[] { 1f, 0f, 0f }, new[] { Group("Glow1").alpha, Group("Glow2").alpha, Group("Glow3").alpha });
        Play("call Level2 CharacterNo 3\nwait 0.1");
        Assert.Equal(new[] { 0f, 0f, 1f }, new[] { Group("Glow1").alpha, Group("Glow2").alpha, Group("Glow3").alpha });

        Play("call Level2 CharGrow Glow1");
        Assert.Equal(1.2f, Find("Glow1").transform.localScale.x);
        Play("call Level2 CharReduce1 Glow1");
        Assert.Equal(1.1f, Find("Glow1").transform.localScale.y);
    }

    [Fact]
    public void MuteTogglesTheVolumeAndKeepsTheIconInStep()
    {
        // Starting from the default volume, the first muteALL mutes and shows SpSwap[0]; the
        // second sets 0.5 and shows SpSwap[1].
        Play("add MuteSound\ncall MuteSound muteALL");
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("SpSwap[0]", SpriteOf("MuteSound"));
        Play("call MuteSound muteALL");
        Assert.Equal(0.5f, AudioListener.volume);
        Assert.Equal("SpSwap[1]", SpriteOf("MuteSound"));

        // The volume is changed outside muteALL; after 0.1 s the icon matches it, so MuteSound
        // follows the volume over time and not only on its own calls.
        AudioListener.volume = 0;
        Play("wait 0.1");
        Assert.Equal("SpSwap[0]", SpriteOf("MuteSound"));
    }

    [Fact]
    public void EscapeShowsTheExitPanelWhichHidesAgainOrQuits()
    {
        var quit = false;
        System.Action onQuit = () => quit = true;
        Play("add ExitPanel\nkey Escape");
        Assert.Equal(1f, Group("Panel").alpha);
        Assert.True(Group("Panel").interactable);
        Assert.True(Group("Panel").blocksRaycasts);
        Play("call ExitPanel QuitPanel");
        Assert.Equal(0f, Group("Panel").alpha);
        Assert.False(Group("Panel").blocksRaycasts);

        // The handler is attached only around ExitApp, because quitting is a static event and
        // would outlive this test.
        Application.quitting += onQuit;
        Play("call ExitPanel ExitApp\nkey Escape");
        Application.quitting -= onQuit;
        Assert.True(quit);
        Assert.Equal(0f, Group("Panel").alpha);
    }

    [Fact]
    public void GameStatHelpersShowHideAndSwitchObjectsBothWays()
    {
        // Two CanvasGroups let SetInteractive be checked on both; the Enable checks read only the
        // first.
        var target = new GameObject("target", typeof(CanvasGroup), typeof(CanvasGroup));
        var groups = target.GetComponents<CanvasGroup>();

        gameStat.Enable(target.transform, false);
        Assert.Equal((0f, false, false), (groups[0].alpha, groups[0].interactable, groups[0].blocksRaycasts));
        gameStat.Enable(target.transform, true);
        Assert.Equal((1f, true, true), (groups[0].alpha, groups[0].interactable, groups[0].blocksRaycasts));
        gameStat.EnableG(target, false);
        Assert.Equal((0f, false, false), (groups[0].alpha, groups[0].interactable, groups[0].blocksRaycasts));
        gameStat.EnableG(target, true);
        Assert.Equal((1f, true, true), (groups[0].alpha, groups[0].interactable, groups[0].blocksRaycasts));

        gameStat.SetActive(target, false);
        Assert.False(target.activeSelf);
        gameStat.SetActive(target, true);
        Assert.True(target.activeSelf);
        gameStat.SetActive(target.transform, false);
        Assert.False(target.activeSelf);
        gameStat.SetActive(target.transform, true);
        Assert.True(target.activeSelf);

        gameStat.SetInteractive(target.transform, false);
        Assert.False(groups[0].interactable || groups[1].interactable);
        gameStat.SetInteractive(target.transform, true);
        Assert.True(groups[0].interactable && groups[1].interactable);
    }
}
