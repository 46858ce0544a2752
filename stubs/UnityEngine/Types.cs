// Stand-in of the Unity engine: the value types, attributes, input, application, resources and log
// that this project's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }

        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

        /// <summary>
        /// Prints three components in this stub, the last a 0 from the Vector3 conversion; Unity's
        /// Vector2 prints only x and y, separated by a comma and a space.
        /// </summary>
        public override string ToString() { return ((Vector3)this).ToString(); }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 one { get { return new Vector3(1, 1, 1); } }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

        public override string ToString() { return FormattableString.Invariant($"({x:0.##},{y:0.##},{z:0.##})"); }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color black { get { return new Color(0, 0, 0); } }
        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color red { get { return new Color(1, 0, 0); } }
        public static Color green { get { return new Color(0, 1, 0); } }

        /// <summary>
        /// Prints the rounded 0–255 bytes in this stub; Unity's Color prints the float channels
        /// after an RGBA prefix.
        /// </summary>
        public override string ToString() { return ((Color32)this).ToString(); }
    }

    public struct Color32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }

        public static implicit operator Color32(Color c)
        {
            // Channels are not clamped in this stub, so a value outside 0..1 does not become 0 or
            // 255; Unity clamps each channel to 0..1 before scaling.
            return new Color32((byte)Math.Round(c.r * 255), (byte)Math.Round(c.g * 255), (byte)Math.Round(c.b * 255), (byte)Math.Round(c.a * 255));
        }

        public override string ToString() { return "(" + r + "," + g + "," + b + "," + a + ")"; }
    }

    public static class Mathf
    {
        public static float Sign(float f) { return f >= 0 ? 1f : -1f; }

        public static float Clamp01(float value) { return Math.Max(0f, Math.Min(1f, value)); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public enum KeyCode
    {
        Escape,
        Return,
        Space
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
        public Vector2 deltaPosition;
    }

    public class YieldInstruction
    {
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class Texture2D : Object
    {
        public Texture2D(string name) { this.name = name; }
    }

    public class TextAsset : Object
    {
    }

    /// <summary>Input that the host sets for a frame.</summary>
    public static class Input
    {
        internal static Touch? touch;
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();

        /// <summary>
        /// There is at most one touch in this stub; Unity reports every finger currently down.
        /// </summary>
        public static int touchCount { get { return touch.HasValue ? 1 : 0; } }

        public static Touch[] touches { get { return touch.HasValue ? new[] { touch.Value } : new Touch[0]; } }

        public static Vector3 mousePosition { get; internal set; }

        public static Touch GetTouch(int index) { return touches[index]; }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }

        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
    }

    public static class Application
    {
        /// <summary>A blank 1x1 PNG: there is no renderer to capture.</summary>
        static readonly byte[] blankPng = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGP4DwQACfsD/fteaysAAAAASUVORK5CYII=");

        public static event Action quitting;

        /// <summary>
        /// Creates and returns an Assets folder beside the program in this stub; Unity returns the
        /// project's or player's data folder without creating it.
        /// </summary>
        public static string dataPath { get { return Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "Assets")).FullName; } }

        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }

        /// <summary>
        /// Only raises quitting in this stub, and the program keeps running; Unity's Quit closes
        /// the player.
        /// </summary>
        public static void Quit() { quitting?.Invoke(); }

        public static void CaptureScreenshot(string filename)
        {
            File.WriteAllBytes(filename, blankPng);
            Debug.Log("Screenshot written to " + filename);
        }
    }

    /// <summary>
    /// Each image in a Resources folder beside the program is imported as a sprite: a Texture2D and
    /// its Sprite, both named after the file.
    /// </summary>
    public static class Resources
    {
        public static Object[] LoadAll(string path)
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (!Directory.Exists(folder))
            {
                return new Object[0];
            }
            return Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal)
                .Select(Path.GetFileNameWithoutExtension)
                .SelectMany(name => new Object[] { new Texture2D(name), new Sprite(name) }).ToArray();
        }

        public static Object[] LoadAll(string path, Type systemTypeType)
        {
            return LoadAll(path).Where(systemTypeType.IsInstanceOfType).ToArray();
        }
    }
}
