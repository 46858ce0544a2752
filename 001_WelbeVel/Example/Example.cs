/*
 * The popup library's example: builds the popup, label, image and button prefabs in code, joins the
 * four pools, the PopupQueue and a PopupRunner, enqueues two popups, clicks YES on the first,
 * presses Escape on the second and prints what each step did.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using WelbeVel.UI.Api;
using WelbeVel.UI.Impl;

public static class Example
{
    /// <summary>
    /// Order matters twice: PopupPrefab creates the containers as children in this order, and Print
    /// lists them in this order.
    /// </summary>
    static readonly string[] Containers = new[] { PopupBase.TitleContainerName, PopupBase.DescriptionContainerName, PopupBase.ButtonsContainerName, PopupBase.CloseButtonContainerName };

    public static void Main()
    {
        PopupQueue queue;
        var runner = Join(out queue);

        var results = new List<string>();
        var yesRan = false;
        // Each call appends "(button, result)". Both popups get this same delegate, so the printed
        // list shows the calls of both popups in the order they fired.
        Action<PopupButtonType, PopupResultType> record = (button, result) => results.Add("(" + button + ", " + result + ")");
        queue.Enqueue(new PopupBuilder("Shirt ready")
            .AddLabel(new PopupLabelData(PopupLabelType.Title, "Your shirt is ready"))
            .AddLabel(new PopupLabelData(PopupLabelType.Description, "Sew the pants next?"))
            .AddImage(new PopupImageData(PopupImageType.Description, new Sprite("needle")))
            .AddImage(new PopupImageData(PopupImageType.Body, new Sprite("cloth")))
            .AddButton(PopupButtonData.DefaultYesButton(() => yesRan = true))
            .AddButton(PopupButtonData.DefaultNoButton(null))
            .AddButton(PopupButtonData.DefaultCloseButton(null))
            .SetCallback(record));
        queue.Enqueue(new PopupBuilder("All done")
            .AddLabel(new PopupLabelData(PopupLabelType.Title, "Time to dress up"))
            .AddButton(PopupButtonData.DefaultOkButton(null))
            .SetCallback(record));
        runner.StartRunning();

        // Print dereferences the popup it is given, so it needs OpenPopup to find one here.
        var popup = Print(OpenPopup());
        Console.WriteLine("click YES");
        // FindChild searches only the popup's direct children. GetComponentsInChildren then covers
        // the container and everything under it. First throws if no button's first Text reads YES.
        var yes = popup.transform.FindChild(PopupBase.ButtonsContainerName).GetComponentsInChildren<PopupButton>()
            .First(b => b.GetComponentInChildren<Text>().text == "YES");
        ((IPointerClickHandler)yes).OnPointerClick(new PointerEventData());
        // At 50 frames a second, this runs Math.Round(0.1 × 50) = 5 frames before the next look.
        Engine.Wait(0.1f);
        Print(OpenPopup());
        Console.WriteLine("press Escape");
        // Engine.Key spends two frames on this: the key is down in the first and up in the second.
        Engine.Key(KeyCode.Escape);
        Engine.Wait(0.1f);

        Console.WriteLine("callbacks got: " + string.Join(" then ", results));
        Console.WriteLine("YES's ButtonCallback ran: " + yesRan);
        // IsRunning is true while any coroutine owned by the runner is still registered, so this
        // prints true once none is left.
        Console.WriteLine("runner stopped: " + !Engine.IsRunning(runner));
    }

    /// <summary>The prefabs, their four pools, the PopupQueue and a PopupRunner, joined.</summary>
    public static PopupRunner Join(out PopupQueue queue)
    {
        var popupPool = new PopupPool<PopupBase>(PopupPrefab());
        // The same popup pool goes to the runner below. The image and label prefabs are bare root
        // parts, each with one Image or Text for its base class's Awake to take.
        queue = new PopupQueue(popupPool, new PopupPool<PopupButton>(ButtonPrefab()),
            new PopupPool<PopupImage>(Part("Image", null, typeof(Image), typeof(PopupImage)).GetComponent<PopupImage>()),
            new PopupPool<PopupLabel>(Part("Label", null, typeof(Text), typeof(PopupLabel)).GetComponent<PopupLabel>()));
        // The object is active, so AddComponent wakes the PopupRunner at once, and its Awake runs
        // before Init.
        var runner = new GameObject("Runner").AddComponent<PopupRunner>();
        runner.Init(queue, popupPool);
        return runner;
    }

    /// <summary>A popup is open while its canvas is active; null when none is.</summary>
    public static PopupBase OpenPopup()
    {
        // The test reads the canvas object's own activeSelf, not the popup object's flag. A
        // PopupBase with no Canvas below it would throw here.
        return Engine.Objects.Select(o => o.GetComponent<PopupBase>())
            .FirstOrDefault(p => p != null && p.GetComponentInChildren<Canvas>().gameObject.activeSelf);
    }

    static PopupBase Print(PopupBase popup)
    {
        // In PopupPrefab the Body part is the only Image under the Canvas, so this finds the body
        // image.
        var body = popup.GetComponentInChildren<Canvas>().GetComponentInChildren<Image>();
        Console.WriteLine("open popup: " + popup.PopupName + ", body image " + (body.enabled ? body.sprite.name : "hidden"));
        foreach (var name in Containers)
        {
            var container = popup.transform.FindChild(name);
            // PopupButton is tested first because a button root also carries an Image and keeps
            // its text on a child, so the Image branch would misname it.
            var parts = Enumerable.Range(0, container.childCount).Select(i => container.GetChild(i)).Select(part =>
                part.GetComponent<PopupButton>() != null ? "button " + part.GetComponentInChildren<Text>().text
                : part.GetComponent<Text>() != null ? "label \"" + part.GetComponent<Text>().text + "\""
                : "image " + part.GetComponent<Image>().sprite.name);
            Console.WriteLine("  " + name + ": " + string.Join(", ", parts));
        }
        return popup;
    }

    static GameObject Part(string name, Transform parent, params Type[] components)
    {
        // RectTransform always comes first, so every part gets a RectTransform before the given
        // components are added in order.
        var part = new GameObject(name, new[] { typeof(RectTransform) }.Concat(components).ToArray());
        part.transform.SetParent(parent);
        return part;
    }

    /// <summary>The four containers and a Canvas with the body image; PopupBase is added last so that its Awake finds them.</summary>
    static PopupBase PopupPrefab()
    {
        var popup = Part("Popup", null);
        foreach (var name in Containers)
        {
            Part(name, popup.transform);
        }
        var canvas = Part("Canvas", popup.transform, typeof(Canvas));
        Part("Body", canvas.transform, typeof(Image), typeof(PopupImage));
        return popup.AddComponent<PopupBase>();
    }

    static PopupButton ButtonPrefab()
    {
        var button = Part("Button", null, typeof(Image), typeof(PopupImage));
        // The root has no Text of its own, so GetComponentInChildren<Text> on a button reaches
        // this Label child.
        Part("Icon", button.transform, typeof(Image), typeof(PopupImage));
        Part("Label", button.transform, typeof(Text), typeof(PopupLabel));
        return button.AddComponent<PopupButton>();
    }
}
