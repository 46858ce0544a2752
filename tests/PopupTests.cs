/*
 * Tests for the popup system. A queue takes popups built with PopupBuilder, and a runner opens
 * them one at a time. Each popup's labels, images and buttons are taken from pools, shown in named
 * containers, and returned to the pools when the popup closes. Clicks and Escape close a popup and
 * report through its callback; the next popup opens a frame later. When the queue is empty, the
 * runner stops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using WelbeVel.UI.Api;
using WelbeVel.UI.Impl;
using Xunit;

public class PopupTests : Scene
{
    /// <summary>
    /// Each entry is a button and its result joined by a space, as the callback in Popup writes
    /// them, such as "Yes Succes".
    /// </summary>
    readonly List<string> results = new List<string>();
    readonly PopupQueue queue;
    readonly PopupRunner runner;

    public PopupTests()
    {
        // Example.Join returns the runner and hands back the queue it reads through the out
        // parameter.
        runner = Example.Join(out queue);
    }

    PopupBuilder Popup(string name, params PopupButtonData[] buttons)
    {
        var builder = new PopupBuilder(name).SetCallback((button, result) => results.Add(button + " " + result));
        buttons.ToList().ForEach(b => builder.AddButton(b));
        return builder;
    }

    static string[] Contents(string container)
    {
        // Each child gives its label text if it holds a Text, otherwise its Image's sprite name; a
        // label "Text" followed by a "needle" image gives {"Text", "needle"}.
        var parent = Example.OpenPopup().transform.FindChild(container);
        return Enumerable.Range(0, parent.childCount).Select(i => parent.GetChild(i))
            .Select(part => part.GetComponentInChildren<Text>() != null ? part.GetComponentInChildren<Text>().text : part.GetComponent<Image>().sprite.name)
            .ToArray();
    }

    static void Click(string container, string label)
    {
        // The button is found by its label text and clicked by calling OnPointerClick directly.
        var button = Example.OpenPopup().transform.FindChild(container).GetComponentsInChildren<PopupButton>()
            .First(b => b.GetComponentInChildren<Text>().text == label);
        ((IPointerClickHandler)button).OnPointerClick(new PointerEventData());
    }

    [Fact]
    public void ShowsEachPartInItsContainer()
    {
        queue.Enqueue(Popup("Ready", PopupButtonData.DefaultYesButton(null), PopupButtonData.DefaultNoButton(null), PopupButtonData.DefaultCloseButton(null))
            .AddLabel(new PopupLabelData(PopupLabelType.Title, "Title"))
            .AddLabel(new PopupLabelData(PopupLabelType.Description, "Text"))
            .AddImage(new PopupImageData(PopupImageType.Description, new Sprite("needle")))
            .AddImage(new PopupImageData(PopupImageType.Body, new Sprite("cloth"))));
        runner.StartRunning();

        Assert.Equal("Ready", Example.OpenPopup().PopupName);
        Assert.Equal(new[] { "Title" }, Contents(PopupBase.TitleContainerName));
        Assert.Equal(new[] { "Text", "needle" }, Contents(PopupBase.DescriptionContainerName));
        Assert.Equal(new[] { "YES", "NO" }, Contents(PopupBase.ButtonsContainerName));
        // The close button goes to its own container as "X", apart from the YES and NO buttons.
        Assert.Equal(new[] { "X" }, Contents(PopupBase.CloseButtonContainerName));
        // The body image is the first Image under the popup's Canvas.
        Assert.Equal("cloth", Example.OpenPopup().GetComponentInChildren<Canvas>().GetComponentInChildren<Image>().sprite.name);
    }

    [Fact]
    public void AButtonReportsClosesAndTheNextPopupOpensAFrameLater()
    {
        var yesRan = false;
        queue.Enqueue(Popup("First", PopupButtonData.DefaultYesButton(() => yesRan = true)));
        queue.Enqueue(Popup("Second", PopupButtonData.DefaultOkButton(null)));
        runner.StartRunning();

        Click(PopupBase.ButtonsContainerName, "YES");
        Assert.True(yesRan);
        Assert.Equal(new[] { "Yes Succes" }, results);
        // The clicked popup closes at once; the second opens only after Engine.Frame.
        Assert.Null(Example.OpenPopup());
        Engine.Frame();
        Assert.Equal("Second", Example.OpenPopup().PopupName);

        Click(PopupBase.ButtonsContainerName, "OK");
        Engine.Wait(0.1f);
        Assert.Null(Example.OpenPopup());
        // With the queue empty after the second popup, the runner stops.
        Assert.False(Engine.IsRunning(runner));
        Assert.Equal(new[] { "Yes Succes", "Oke Succes" }, results);
    }

    [Fact]
    public void EscapeReportsCloseUnsuccessAndCloses()
    {
        queue.Enqueue(Popup("Only", PopupButtonData.DefaultOkButton(null)));
        runner.StartRunning();

        Engine.Key(KeyCode.Escape);
        // Escape closes the popup with the Close button and an Unsucces result.
        Assert.Equal(new[] { "Close Unsucces" }, results);
        Assert.Null(Example.OpenPopup());
    }

    [Fact]
    public void PartsGoBackToTheirPoolsAndTheNextPopupReusesThem()
    {
        queue.Enqueue(Popup("First", PopupButtonData.DefaultYesButton(null), PopupButtonData.DefaultNoButton(null)).AddLabel(new PopupLabelData(PopupLabelType.Title, "A"))
            .AddImage(new PopupImageData(PopupImageType.Body, new Sprite("cloth"))));
        queue.Enqueue(Popup("Second", PopupButtonData.DefaultYesButton(null), PopupButtonData.DefaultNoButton(null)).AddLabel(new PopupLabelData(PopupLabelType.Title, "B")));
        runner.StartRunning();
        var firstParts = Example.OpenPopup().GetComponentsInChildren<PopupButton>();
        // The count is taken here so the check after the second popup shows that opening it
        // created no new objects.
        var objects = Engine.Objects.Count();

        Click(PopupBase.ButtonsContainerName, "NO");
        // On close, every part is detached from the popup, since its parent becomes null.
        Assert.All(firstParts, b => Assert.Null(b.transform.parent));
        Engine.Frame();

        Assert.Equal(new[] { "B" }, Contents(PopupBase.TitleContainerName));
        // The second popup has no body image, so the reused Image stays disabled.
        Assert.False(Example.OpenPopup().GetComponentInChildren<Canvas>().GetComponentInChildren<Image>().enabled);
        Assert.Equal(objects, Engine.Objects.Count());
        // Sorting by hash code lets the two button sets be compared regardless of order, which
        // shows the same instances were reused.
        Assert.Equal(firstParts.OrderBy(b => b.GetHashCode()), Example.OpenPopup().GetComponentsInChildren<PopupButton>().OrderBy(b => b.GetHashCode()));
    }

    [Fact]
    public void QueueRefusesMissingPoolsAndMissingData()
    {
        // These pools are built from the template objects in the scene, only to construct queues
        // with one pool missing.
        var popups = new PopupPool<PopupBase>(Find("Popup").GetComponent<PopupBase>());
        var buttons = new PopupPool<PopupButton>(Find("Button").GetComponent<PopupButton>());
        var images = new PopupPool<PopupImage>(Find("Image").GetComponent<PopupImage>());
        var labels = new PopupPool<PopupLabel>(Find("Label").GetComponent<PopupLabel>());

        Assert.Equal("popupPool", Assert.Throws<ArgumentNullException>(() => new PopupQueue(null, buttons, images, labels)).ParamName);
        Assert.Equal("popupButtonPool", Assert.Throws<ArgumentNullException>(() => new PopupQueue(popups, null, images, labels)).ParamName);
        Assert.Equal("popupImagePool", Assert.Throws<ArgumentNullException>(() => new PopupQueue(popups, buttons, null, labels)).ParamName);
        Assert.Equal("popupLabelPool", Assert.Throws<ArgumentNullException>(() => new PopupQueue(popups, buttons, images, null)).ParamName);
        // The casts pick each Enqueue overload in turn; a null of either type throws.
        Assert.Throws<ArgumentNullException>(() => queue.Enqueue((PopupBuilder)null));
        Assert.Throws<ArgumentNullException>(() => queue.Enqueue((PopupData)null));
        // The failed calls left nothing in the queue.
        Assert.False(queue.HasData());
    }
}
