// Stand-in for Unity's static services (UnityEngine): Time, Input, Screen, Camera, Random, Application, PlayerPrefs, Resources, AudioSource.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time => (float)Engine.now;
        public static float timeScale { get; set; } = 1;
    }

    public static class Input
    {
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), held = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; internal set; }
        public static bool GetKey(KeyCode key) => held.Contains(key) || pressed.Contains(key);
        public static bool GetKeyUp(KeyCode key) => released.Contains(key);

        internal static void Press(KeyCode key) => pressed.Add(key);

        /// <summary>
        /// A press lasts one frame here: the step after PressKey reports GetKey, the step after
        /// that GetKeyUp, unlike Unity, where a key stays held until it is physically released.
        /// </summary>
        internal static void NextFrame()
        {
            released = held;
            held = pressed;
            pressed = new HashSet<KeyCode>();
        }

        internal static void Clear()
        {
            pressed.Clear();
            held.Clear();
            released.Clear();
            mousePosition = new Vector3();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen starts at a fixed 1280 by 960 at 160 dpi and changes only through
        /// Engine.SetScreen, while Unity reports the device's display.
        /// </summary>
        public static int width { get; internal set; } = 1280;
        public static int height { get; internal set; } = 960;
        public static float dpi { get; internal set; } = 160;
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();
        /// <summary>
        /// Camera.main is one fixed camera here, and ScreenToWorldPoint only moves the origin to
        /// the screen centre at one unit per pixel, ignoring projection and the input z.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(p.x - Screen.width / 2f, p.y - Screen.height / 2f, 0);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
        /// <summary>
        /// The float range excludes max here, while Unity's includes it.
        /// </summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Application
    {
        public static RuntimePlatform platform => RuntimePlatform.Android;

        public static string persistentDataPath =>
            Directory.CreateDirectory(Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? Path.Combine(Path.GetTempPath(), "MyLovelyCheese")).FullName;

        public static void LoadLevel(string name) => Engine.pendingLoad = name;
        public static void OpenURL(string url) => Engine.Write("OpenURL: " + url);

        public static void Quit()
        {
            Engine.Write("Quit");
            Engine.QuitRequested = true;
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, string> Prefs => prefs ??= File.Exists(FilePath)
            ? File.ReadAllLines(FilePath).Select(l => l.Split('\t')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        internal static void Reload() => prefs = null;

        public static bool HasKey(string key) => Prefs.ContainsKey(key);
        public static int GetInt(string key) => Prefs.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : 0;
        public static void SetInt(string key, int value) => Save(() => Prefs[key] = value.ToString());
        public static void DeleteKey(string key) => Save(() => Prefs.Remove(key));

        static void Save(Action change)
        {
            change();
            File.WriteAllLines(FilePath, Prefs.Select(p => p.Key + "\t" + p.Value));
        }
    }

    public static class Resources
    {
        static readonly JsonSerializerOptions json = new JsonSerializerOptions { Converters = { new JsonStringEnumConverter() } };

        public static Object Load(string path)
        {
            var dir = Path.Combine(AppContext.BaseDirectory, "Resources");
            foreach (var file in new[] { path, Path.GetFileName(path) }.Select(p => Path.Combine(dir, p)))
            {
                var name = Path.GetFileName(file);
                if (File.Exists(file + ".asset")) return LoadAsset(file + ".asset", name);
                foreach (var ext in new[] { ".png", ".jpg" })
                    if (File.Exists(file + ext)) return new Texture { name = name };
            }
            return null;
        }

        static Object LoadAsset(string file, string name)
        {
            using var doc = JsonDocument.Parse(File.ReadAllText(file));
            var typeName = doc.RootElement.GetProperty("type").GetString();
            var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).First(t => t != null);
            var asset = (Object)Activator.CreateInstance(type, true);
            asset.name = name;
            foreach (var p in doc.RootElement.EnumerateObject())
            {
                var field = type.GetField(p.Name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                if (field != null) field.SetValue(asset, p.Value.Deserialize(field.FieldType, json));
            }
            return asset;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1;

        public void Play()
        {
            if (!enabled) return;
            isPlaying = true;
            Engine.Write("Sound: " + name);
        }

        public void Stop() => isPlaying = false;
        public void Pause() => isPlaying = false;
    }
}
