// Stand-in for Unity's API (UnityEngine): time, input, cursor, screen, application, log and resources, as the game's scripts call them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 down { get { return new Vector3(0, -1, 0); } }
        public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1f; }
        public static Color white { get { return new Color(1f, 1f, 1f); } }
    }

    public static class Mathf
    {
        public static float Repeat(float t, float length)
        {
            return t - (float)Math.Floor(t / length) * length;
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
    }

    public enum KeyCode { Return, F1, F2, F3, F4, F5 }

    public static class Input
    {
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
    }

    public enum CursorLockMode { None, Locked, Confined }

    public static class Cursor
    {
        public static bool visible = true;
        public static CursorLockMode lockState;
    }

    public struct Resolution
    {
        public int width, height;
        public override string ToString() { return width + " x " + height; }
    }

    public static class Screen
    {
        public static Resolution currentResolution;
        public static int width; // the window's, where currentResolution is the monitor's
        public static Resolution[] resolutions = new Resolution[0];

        /// <summary>
        /// The fullscreen argument is ignored here, while Unity uses it to set the window mode.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            currentResolution = new Resolution { width = width, height = height };
            Screen.width = width;
        }
    }

    public static class Application
    {
        /// <summary>
        /// A writable field starting at the system temp folder; in Unity it is a read-only
        /// property.
        /// </summary>
        public static string persistentDataPath = Path.GetTempPath();

        // No browser here: the address is logged.
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Font : Object { }

    public class TextAsset : Object
    {
        public string text;
        public byte[] bytes;
    }

    // Loads the files of Assets/Resources, copied beside the build's output, by their path without extension.
    public static class Resources
    {
        /// <summary>
        /// Only .txt, .png and .ttf files give an object here, and a texture or font carries
        /// nothing beyond its name, whereas Unity loads any asset type with its content.
        /// </summary>
        public static Object Load(string path)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", Path.GetDirectoryName(path));
            string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            Object loaded = null;
            switch (Path.GetExtension(file ?? ""))
            {
                case ".txt": loaded = new TextAsset { text = File.ReadAllText(file), bytes = File.ReadAllBytes(file) }; break;
                case ".png": loaded = new Texture2D(); break;
                case ".ttf": loaded = new Font(); break;
            }
            if (loaded != null)
                loaded.name = Path.GetFileNameWithoutExtension(file);
            return loaded;
        }
    }
}
