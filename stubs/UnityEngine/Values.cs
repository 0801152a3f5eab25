// Stand-in for the Unity engine, written for this project: not Unity's own code. Values, art
// handles, saved settings and the player's screen.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

    }

    /// <summary>
    /// Keeps the Euler angles it was made from.
    /// </summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3(x, y, z) };
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            a = 1;
        }

        public static Color green { get { return new Color(0, 1, 0); } }
        public static Color white { get { return new Color(1, 1, 1); } }

        public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        /// <summary>
        /// The upper bound is left out, as in Unity's int overload.
        /// </summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    /// <summary>
    /// Art is a placeholder: a sprite is only its name.
    /// </summary>
    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class AudioClip : Object
    {
        public float length;

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    /// <summary>
    /// Saved values, kept as "key=value" lines in a plain text file that outlives the run.
    /// </summary>
    public static class PlayerPrefs
    {
        public static string path = "PlayerPrefs.txt";

        static Dictionary<string, float> Load()
        {
            if (!File.Exists(path))
                return new Dictionary<string, float>();
            return File.ReadAllLines(path).Select(l => l.Split('=')).Where(p => p.Length == 2)
                .ToDictionary(p => p[0], p => float.Parse(p[1], CultureInfo.InvariantCulture));
        }

        public static float GetFloat(string key)
        {
            return Load().TryGetValue(key, out float value) ? value : 0;
        }

        public static void SetFloat(string key, float value)
        {
            var values = Load();
            values[key] = value;
            File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.quit = true;
        }
    }

    /// <summary>
    /// There is no window: the screen only records what it is asked for.
    /// </summary>
    public static class Screen
    {
        public static int width { get; private set; }
        public static int height { get; private set; }
        public static bool fullScreen { get; set; }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class QualitySettings
    {
        static int level;

        public static void SetQualityLevel(int index)
        {
            level = index;
        }

        public static int GetQualityLevel()
        {
            return level;
        }
    }
}
