// Stand-in of the Unity engine: the player loop that the host drives. It sends Awake and Main when a
// script wakes, Start before its first Update and Update once a frame, runs coroutines and repeating
// invokes on a game clock, feeds input for a frame and loads scenes. Scenes are not shipped: a load
// makes one object carrying the script named after the scene, with every serialized field that
// refers to a scene object filled by a blank, hidden UI object under it, named after the field.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        public const int FramesPerSecond = 50;
        /// <summary>Elements given to an array field of a loaded scene's script.</summary>
        public const int ArrayLength = 12;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Repeat> invokes = new List<Repeat>();
        static readonly Assembly scripts = Assembly.Load("Assembly-CSharp");
        static int frame;
        static bool inFrame;
        static string pendingScene;

        internal class Repeat
        {
            internal MonoBehaviour owner;
            internal string method;
            internal double next;
            internal float rate;
        }

        public static double time { get { return (double)frame / FramesPerSecond; } }

        public static string scene { get; private set; } = "";

        public static IEnumerable<GameObject> Objects { get { return objects.ToList(); } }

        public static GameObject Find(string name)
        {
            return objects.FirstOrDefault(o => o.name == name);
        }

        public static Type Script(string name)
        {
            return scripts.GetTypes().FirstOrDefault(t => t.Name == name && typeof(MonoBehaviour).IsAssignableFrom(t));
        }

        public static bool IsRunning(MonoBehaviour owner)
        {
            return coroutines.Any(c => c.owner == owner);
        }

        /// <summary>Destroys every object, kept ones too, and sets the clock, input and volume back.</summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            frame = 0;
            scene = "";
            pendingScene = null;
            Input.touch = null;
            Input.mousePosition = new Vector3(0, 0, 0);
            AudioListener.volume = 1f;
        }

        /// <summary>A scene load: within a frame it happens when the frame ends, as the engine's does.</summary>
        public static void Load(string sceneName)
        {
            var script = Script(sceneName);
            if (script == null)
            {
                throw new ArgumentException("no such scene: " + sceneName);
            }
            if (inFrame)
            {
                pendingScene = sceneName;
                return;
            }
            foreach (var o in objects.Where(o => !Ancestors(o).Any(k => k.keep)).ToList())
            {
                o.destroyed = true;
                objects.Remove(o);
            }
            coroutines.RemoveAll(c => c.owner.owner.destroyed);
            invokes.RemoveAll(i => i.owner.owner.destroyed);
            scene = sceneName;
            Add(script);
        }

        /// <summary>A script on a new blank object, its scene fields filled, then woken.</summary>
        public static MonoBehaviour Add(Type script)
        {
            var owner = Blank(script.Name);
            owner.activeSelf = false;
            var behaviour = (MonoBehaviour)owner.Attach((Component)Activator.CreateInstance(script, true));
            foreach (var field in SerializedFields(script).Where(f => f.GetValue(behaviour) == null))
            {
                var type = field.FieldType;
                if (type.IsArray && IsSceneType(type.GetElementType()))
                {
                    var array = Array.CreateInstance(type.GetElementType(), ArrayLength);
                    for (int i = 0; i < ArrayLength; i++)
                    {
                        array.SetValue(SceneValue(type.GetElementType(), field.Name + "[" + i + "]", owner), i);
                    }
                    field.SetValue(behaviour, array);
                }
                else if (IsSceneType(type))
                {
                    field.SetValue(behaviour, SceneValue(type, field.Name, owner));
                }
            }
            owner.SetActive(true);
            return behaviour;
        }

        public static void Frame()
        {
            inFrame = true;
            frame++;
            var behaviours = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components)
                .OfType<MonoBehaviour>().Where(b => b.awake && b.enabled).ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                // Start is invoked like any other message. A Start that returns IEnumerator
                // therefore gets its iterator created but never run, unlike Unity, which runs such
                // a Start as a coroutine.
                Send(behaviour, "Start");
            }
            foreach (var behaviour in behaviours.Where(b => !b.owner.destroyed))
            {
                Send(behaviour, "Update");
            }
            foreach (var coroutine in coroutines.ToList())
            {
                // WaitForSeconds is measured on the fixed 50-frames-a-second clock, so waits end
                // on whole frames, unlike Unity, which counts scaled game time.
                if (frame >= coroutine.frame && time >= coroutine.until - 1e-9 && coroutines.Contains(coroutine) && !coroutine.owner.owner.destroyed)
                {
                    Step(coroutine);
                }
            }
            foreach (var repeat in invokes.ToList())
            {
                if (time >= repeat.next - 1e-9 && !repeat.owner.owner.destroyed)
                {
                    repeat.next += repeat.rate;
                    Send(repeat.owner, repeat.method);
                }
            }
            inFrame = false;
            if (pendingScene != null)
            {
                var sceneName = pendingScene;
                pendingScene = null;
                Load(sceneName);
            }
        }

        public static void Wait(float seconds)
        {
            for (int i = (int)Math.Round(seconds * FramesPerSecond); i > 0; i--)
            {
                Frame();
            }
        }

        /// <summary>A touch for one frame, or held for seconds; for Moved, x and y are the move since the last frame.</summary>
        public static void Touch(TouchPhase phase, float x, float y, float seconds = 0)
        {
            for (int i = Math.Max(1, (int)Math.Round(seconds * FramesPerSecond)); i > 0; i--)
            {
                var moved = phase == TouchPhase.Moved;
                var delta = moved ? new Vector2(x, y) : new Vector2(0, 0);
                var position = moved ? (Vector2)Input.mousePosition + delta : new Vector2(x, y);
                Input.touch = new Touch { phase = phase, position = position, deltaPosition = delta };
                Input.mousePosition = position;
                Frame();
            }
            Input.touch = null;
        }

        /// <summary>The key goes down for a frame and up the next.</summary>
        public static void Key(KeyCode key)
        {
            Input.down.Add(key);
            Frame();
            Input.down.Clear();
            Input.up.Add(key);
            Frame();
            Input.up.Clear();
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        internal static void Wake(GameObject root)
        {
            foreach (var o in root.Hierarchy().Where(o => o.activeInHierarchy).ToList())
            {
                o.components.ForEach(Wake);
            }
        }

        internal static void Wake(Component component)
        {
            if (component is MonoBehaviour behaviour && !behaviour.awake)
            {
                behaviour.awake = true;
                Send(behaviour, "Awake");
                // Main is sent right after Awake, which Unity never does.
                Send(behaviour, "Main");
            }
        }

        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (var field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && !field.IsInitOnly && !field.IsNotSerialized)
                    {
                        yield return field;
                    }
                }
            }
        }

        static IEnumerable<GameObject> Ancestors(GameObject o)
        {
            for (var t = o.transform; t != null; t = t.parent)
            {
                yield return t.gameObject;
            }
        }

        /// <summary>A blank UI object starts hidden: its CanvasGroup at alpha 0, not interactable, letting raycasts through.</summary>
        static GameObject Blank(string name)
        {
            var blank = new GameObject(name, typeof(RectTransform), typeof(CanvasGroup), typeof(Image), typeof(Text), typeof(Animator), typeof(AudioSource));
            var group = blank.GetComponent<CanvasGroup>();
            group.alpha = 0;
            group.interactable = group.blocksRaycasts = false;
            return blank;
        }

        static bool IsSceneType(Type type)
        {
            return type == typeof(Sprite) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
        }

        /// <summary>A blank sprite, or a blank UI object under the script's object.</summary>
        static object SceneValue(Type type, string name, GameObject parent)
        {
            if (type == typeof(Sprite))
            {
                return new Sprite(name);
            }
            var owner = Blank(name);
            owner.transform.SetParent(parent.transform);
            return type == typeof(GameObject) ? owner : owner.GetComponent(type) ?? owner.AddComponent(type);
        }

        static void Step(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                coroutines.Remove(coroutine);
                return;
            }
            coroutine.frame = frame + 1;
            coroutine.until = coroutine.routine.Current is WaitForSeconds wait ? time + wait.seconds : 0;
        }

        static void Send(MonoBehaviour behaviour, string message)
        {
            for (var t = behaviour.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                var method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (method != null)
                {
                    try
                    {
                        method.Invoke(behaviour, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        // An exception thrown by a message is logged as one plain Debug.Log line,
                        // unlike Unity, which logs it as an error with its stack trace.
                        Debug.Log(e.InnerException.GetType().Name + " in " + t.Name + "." + message + ": " + e.InnerException.Message);
                    }
                    return;
                }
            }
        }
    }
}
