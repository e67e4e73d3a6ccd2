// Stand-in for the Unity engine's PlayerPrefs and immediate-mode GUI (UnityEngine), which is not
// rebuilt: prefs live in a plain text file, and a label is drawn by printing its text with its place.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>The file the prefs are kept in, one "key TAB value" a line.</summary>
        public static string FilePath = "PlayerPrefs.txt";
        static Dictionary<string, string> values;
        static string loadedFrom;

        static Dictionary<string, string> Values
        {
            get
            {
                if (loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    values = File.Exists(FilePath) ? File.ReadLines(FilePath).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
                }
                return values;
            }
        }

        public static int GetInt(string key)
        {
            int.TryParse(Values.GetValueOrDefault(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value);
            return value;
        }

        public static float GetFloat(string key)
        {
            float.TryParse(Values.GetValueOrDefault(key), NumberStyles.Float, CultureInfo.InvariantCulture, out var value);
            return value;
        }

        public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));
        public static void SetFloat(string key, float value) => Set(key, value.ToString("R", CultureInfo.InvariantCulture));

        public static void DeleteKey(string key)
        {
            if (Values.Remove(key)) Save();
        }

        /// <summary>Writes the file only when the value changes, as scripts may set the same value every frame.</summary>
        static void Set(string key, string value)
        {
            if (Values.GetValueOrDefault(key) == value) return;
            Values[key] = value;
            Save();
        }

        static void Save() => File.WriteAllLines(FilePath, Values.Select(p => p.Key + "\t" + p.Value));
    }

    public static class GUI
    {
        static GUISkin current;

        /// <summary>The skin in use; a default one when none is set.</summary>
        public static GUISkin skin
        {
            get => current ??= new GUISkin();
            set => current = value;
        }

        public static void Label(Rect position, string text) => Console.WriteLine($"[{position.x}, {position.y}] {text}");
    }

    public class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle();
    }

    public class GUIStyle
    {
        public int fontSize;
        public TextAnchor alignment;
    }

    public enum TextAnchor { UpperLeft, MiddleLeft }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) => (this.x, this.y, this.width, this.height) = (x, y, width, height);
    }
}
