// Stand-in of the engine's player: reads commands, one a line, from standard input or from the file
// named as its argument, runs frames of the engine stand-in and prints what Debug.Log prints and
// what show asks for. It ends at the end of the input or when the game calls Application.Quit.
//   load SCENE | add SCRIPT | set SCRIPT FIELD VALUE | call SCRIPT METHOD [ARG]
//   touch PHASE X Y [SECONDS] | key KEY | wait SECONDS | show [CLASS]        # starts a comment
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    public static void Main(string[] args)
    {
        Run(args.Length > 0 ? new StreamReader(args[0]) : Console.In);
    }

    public static void Run(TextReader input)
    {
        var quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        string line;
        while (!quit && (line = input.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
            {
                continue;
            }
            try
            {
                Execute(words);
            }
            catch (Exception e)
            {
                var error = e is TargetInvocationException ? e.InnerException : e;
                Console.WriteLine("! " + line.Trim() + ": " + error.Message);
            }
        }
        Application.quitting -= onQuit;
    }

    static void Execute(string[] w)
    {
        switch (w[0])
        {
            case "load":
                Engine.Load(w[1]);
                Engine.Frame();
                break;
            case "add":
                Engine.Add(Engine.Script(w[1]) ?? throw new ArgumentException("no such script"));
                break;
            case "set":
                var field = Type(w[1]).GetField(w[2], All) ?? throw new ArgumentException("no such field");
                field.SetValue(field.IsStatic ? null : Instance(w[1]), Value(w[3], field.FieldType));
                break;
            case "call":
                var method = Type(w[1]).GetMethods(All).FirstOrDefault(m => m.Name == w[2] && m.GetParameters().Length == w.Length - 3)
                    ?? throw new ArgumentException("no such method");
                var args = method.GetParameters().Select((p, i) => Value(w[3 + i], p.ParameterType)).ToArray();
                method.Invoke(method.IsStatic ? null : Instance(w[1]), args);
                break;
            case "touch":
                Engine.Touch(Enum.Parse<TouchPhase>(w[1], true), Number(w[2]), Number(w[3]), w.Length > 4 ? Number(w[4]) : 0);
                break;
            case "key":
                Engine.Key(Enum.Parse<KeyCode>(w[1], true));
                break;
            case "wait":
                Engine.Wait(Number(w[1]));
                break;
            case "show":
                if (w.Length > 1)
                {
                    ShowClass(w[1]);
                }
                else
                {
                    Console.WriteLine("scene " + Engine.scene);
                    Engine.Objects.Where(o => o.transform.parent == null).ToList().ForEach(o => Show(o, ""));
                }
                break;
            default:
                throw new ArgumentException("no such command");
        }
    }

    static Type Type(string name)
    {
        return typeof(gameStat).Assembly.GetTypes().FirstOrDefault(t => t.Name == name) ?? throw new ArgumentException("no such class");
    }

    static object Instance(string script)
    {
        return InstanceOf(Type(script)) ?? throw new ArgumentException("no " + script + " in the scene");
    }

    static MonoBehaviour InstanceOf(Type type)
    {
        return Engine.Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).FirstOrDefault(b => b.GetType() == type);
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>A number, a word, or the name of a scene object, which passes its Transform or the component asked for.</summary>
    static object Value(string text, Type type)
    {
        if (typeof(UnityEngine.Object).IsAssignableFrom(type))
        {
            var target = Engine.Find(text) ?? throw new ArgumentException("no object " + text);
            return type == typeof(GameObject) ? target : target.GetComponent(type);
        }
        return type.IsEnum ? Enum.Parse(type, text, true) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    static void Show(GameObject o, string indent)
    {
        var line = indent + o.name + ": " + (o.activeSelf ? "active" : "inactive");
        var group = o.GetComponent<CanvasGroup>();
        if (group != null)
        {
            line += ", alpha " + Format(group.alpha) + (group.interactable ? " interactable" : " not interactable")
                + (group.blocksRaycasts ? " blocks raycasts" : "");
        }
        var image = o.GetComponent<Image>();
        if (image != null)
        {
            line += ", sprite " + (image.sprite == null ? "none" : image.sprite.name) + " colour " + image.color;
        }
        var text = o.GetComponent<Text>();
        if (text != null && text.text != "")
        {
            line += ", text \"" + text.text + "\"";
        }
        line += ", position " + o.transform.position + " scale " + o.transform.localScale;
        var animator = o.GetComponent<Animator>();
        if (animator != null && animator.state != null)
        {
            line += ", state " + animator.state;
        }
        if (animator != null && animator.flagsOn.Any())
        {
            line += ", " + string.Join(" ", animator.flagsOn) + " on";
        }
        var audio = o.GetComponent<AudioSource>();
        if (audio != null && audio.isPlaying)
        {
            line += ", sound playing";
        }
        Console.WriteLine(line);
        for (int i = 0; i < o.transform.childCount; i++)
        {
            Show(o.transform.GetChild(i).gameObject, indent + "  ");
        }
    }

    static void ShowClass(string name)
    {
        var type = Type(name);
        var instance = InstanceOf(type);
        foreach (var field in type.GetFields(All | BindingFlags.DeclaredOnly).Where(f => f.IsStatic || instance != null))
        {
            Console.WriteLine(field.Name + " = " + Format(field.GetValue(field.IsStatic ? null : instance)));
        }
    }

    static string Format(object value)
    {
        switch (value)
        {
            case null:
                return "null";
            case UnityEngine.Object o:
                return o.name;
            case float f:
                return f.ToString("0.###", CultureInfo.InvariantCulture);
            case Array a:
                return "[" + string.Join(", ", a.Cast<object>().Select(Format)) + "]";
            default:
                return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
