// Stand-in for the engine's services (UnityEngine): saved preferences in a plain file, resources
// read from beside the program, the log, input, scene loading, and plain device and renderer parts.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string path = System.IO.Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, int> values;

        /// <summary>The file that keeps the values between runs.</summary>
        public static string Path
        {
            get => path;
            set { path = value; values = null; }
        }

        static Dictionary<string, int> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, int>();
                if (File.Exists(path))
                    foreach (string line in File.ReadAllLines(path))
                    {
                        int tab = line.LastIndexOf('\t');
                        if (tab > 0) values[line.Substring(0, tab)] = int.Parse(line.Substring(tab + 1));
                    }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            save();
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, int>();
            save();
        }

        static void save()
        {
            var lines = new List<string>();
            foreach (var pair in values) lines.Add(pair.Key + "\t" + pair.Value);
            File.WriteAllLines(path, lines);
        }
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public static class Resources
    {
        /// <summary>Reads Resources/PATH.json beside the program as a text asset; null when absent.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } : null;
        }

        /// <summary>Art and sound are not shipped: a blank one named by its path.</summary>
        public static T Load<T>(string path) where T : Object, new() => new T { name = path };
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => min < max ? random.Next(min, max) : min;
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Host.pressedKey == key;
    }

    public static class Application
    {
        /// <summary>The scene is built at the end of this frame.</summary>
        public static void LoadLevel(int index) { Host.pendingScene = index; }
    }

    public enum AndroidActivityIndicatorStyle { Large, Small }

    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
        public static void StartActivityIndicator() { }
    }

    public class Animator : Behaviour
    {
    }

    public class Animation : Behaviour
    {
        public void Play() { }
    }

    public class ParticleSystem : Component
    {
    }

    /// <summary>No speaker here: a played sound prints its name.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public void Play() => Debug.Log("(music " + clip.name + ")");
        public void Stop() => Debug.Log("(music stops)");
        public void PlayOneShot(AudioClip sound, float volumeScale = 1) => Debug.Log("(sound " + sound.name + ")");
    }
}
