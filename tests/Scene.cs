// Runs player commands on the engine stand-in and reads the scene's objects back. The engine's state
// is static, so the tests run one at a time.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene
{
    protected Scene()
    {
        Engine.Reset();
    }

    protected static void Play(string commands)
    {
        Player.Run(new StringReader(commands));
    }

    protected static GameObject Find(string name)
    {
        return Engine.Find(name);
    }

    protected static CanvasGroup Group(string name)
    {
        return Find(name).GetComponent<CanvasGroup>();
    }

    protected static string Colour(string name)
    {
        return Find(name).GetComponent<UnityEngine.UI.Image>().color.ToString();
    }

    protected static string SpriteOf(string name)
    {
        return Find(name).GetComponent<UnityEngine.UI.Image>().sprite?.name;
    }
}
