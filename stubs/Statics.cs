// Stand-in for the Unity engine (not Unity): time, randomness, a float comparison, input, saved
// values and levels.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get { return Engine.Now; } }
        public static float deltaTime { get { return Engine.FrameTime; } }
    }

    public static class Random
    {
        internal static System.Random Source = new System.Random();

        // max is excluded.
        public static int Range(int min, int max)
        {
            return Source.Next(min, max);
        }
    }

    public static class Mathf
    {
        // Equal but for float rounding: within a millionth of the larger size, or of 1.
        public static bool Approximately(float a, float b)
        {
            return System.Math.Abs(a - b) <= 1e-6f * System.Math.Max(1, System.Math.Max(System.Math.Abs(a), System.Math.Abs(b)));
        }
    }

    public struct Touch
    {
        public Vector2 position;
    }

    public static class Input
    {
        public static int touchCount { get { return Engine.Touches.Count; } }

        public static Touch GetTouch(int index)
        {
            return new Touch { position = Engine.Touches[index] };
        }

        // True only in the frame the host pressed the key.
        public static bool GetKeyDown(string name)
        {
            return Engine.KeysDown.Contains(name);
        }
    }

    /// <summary>
    /// Whole numbers kept in a file, one "key value" line each, so they last across scene loads
    /// and runs; the host sets FilePath.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values = new Dictionary<string, int>();
        static string filePath;

        public static string FilePath
        {
            get { return filePath; }
            set
            {
                filePath = value;
                values = new Dictionary<string, int>();
                if (value != null && File.Exists(value))
                {
                    foreach (string line in File.ReadAllLines(value))
                    {
                        string[] parts = line.Split(' ');
                        values[parts[0]] = int.Parse(parts[1]);
                    }
                }
            }
        }

        public static int GetInt(string key)
        {
            int value;
            values.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            Write();
        }

        public static void DeleteAll()
        {
            values.Clear();
            Write();
        }

        static void Write()
        {
            if (filePath == null)
            {
                return;
            }
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> pair in values)
            {
                lines.Add(pair.Key + " " + pair.Value);
            }
            File.WriteAllLines(filePath, lines);
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        // At the end of the frame the scene is cleared and the one registered under index built.
        public static void LoadLevel(int index)
        {
            Engine.LevelToLoad = index;
        }
    }
}
