// Stand-in for the Unity engine (namespace UnityEngine): the game objects, scripts, frame loop, game time, key
// input, saved preferences and social calls that the game's scripts make, plus Engine, the engine's own part that
// a host (the example, the tests) drives. Written from the scripts' calls; it is not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
                Engine.Remove(gameObject);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public bool active = true;
        public readonly Transform transform;

        /// <summary>The new object joins the loaded scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>A live, active object of that name, else null.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.active && o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;

        public void Translate(Vector2 translation)
        {
            localPosition.x += translation.x;
            localPosition.y += translation.y;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>Calls the named method of this script, whatever its access, after that much game time.</summary>
        public void Invoke(string methodName, float time) => Engine.pending.Add((this, methodName, Engine.time + time));

        public bool IsInvoking(string methodName) => Engine.pending.Any(p => p.script == this && p.method == methodName);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 up => new Vector2(0, 1);
        public static Vector2 down => new Vector2(0, -1);

        public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);
    }

    /// <summary>A named blank placeholder: there is no art here.</summary>
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public enum KeyCode { G }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key);
    }

    public static class Time
    {
        public static float deltaTime => Engine.FrameLength;
    }

    public static class Application
    {
        /// <summary>Nothing here can open a store link, so it is printed.</summary>
        public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);
    }

    /// <summary>Int and string values by key, kept in the file that the host names, read on first use, written by Save.</summary>
    public static class PlayerPrefs
    {
        static string path;
        static Dictionary<string, object> values;

        static Dictionary<string, object> Values => values ??= File.Exists(path)
            ? File.ReadAllLines(path).Select(line => line.Split('\t', 3))
                .ToDictionary(f => f[1], f => f[0] == "int" ? (object)int.Parse(f[2]) : f[2])
            : new Dictionary<string, object>();

        internal static void Open(string file)
        {
            path = file;
            values = null;
        }

        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static int GetInt(string key) => Values.TryGetValue(key, out var value) && value is int i ? i : 0;
        public static string GetString(string key) => Values.TryGetValue(key, out var value) && value is string s ? s : "";
        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetString(string key, string value) => Values[key] = value;

        public static void Save() =>
            File.WriteAllLines(path, Values.Select(p => (p.Value is int ? "int\t" : "string\t") + p.Key + "\t" + p.Value));
    }

    /// <summary>Passes each call to the active platform, which a service such as Play Games sets.</summary>
    public static class Social
    {
        public static ISocialPlatform Active { get; set; }
        public static ILocalUser localUser => Active.localUser;

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) =>
            Active.ReportProgress(achievementID, progress, callback);

        public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
    }

    /// <summary>
    /// The engine's own part, driven by the host: it builds scenes through the host's code, runs frames of game time,
    /// and takes key presses.
    /// </summary>
    public static class Engine
    {
        public const float FrameLength = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour script, string method, double due)> pending = new List<(MonoBehaviour, string, double)>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static double time;
        internal static string sceneToLoad;
        static Action<string> buildScene;

        public static string Scene { get; private set; }
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Starts a run afresh: preferences from that file, and the first scene built by the host's code.</summary>
        public static void Start(string prefsFile, Action<string> sceneBuilder, string firstScene)
        {
            PlayerPrefs.Open(prefsFile);
            buildScene = sceneBuilder;
            time = 0;
            keysDown.Clear();
            Load(firstScene);
        }

        /// <summary>The key counts as pressed during the next frame.</summary>
        public static void Press(KeyCode key) => keysDown.Add(key);

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameLength); i++)
                Frame();
        }

        public static void Frame()
        {
            time += FrameLength;
            var scripts = Scripts();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (var script in scripts)
                Call(script, "FixedUpdate");
            foreach (var script in scripts)
                Call(script, "Update");
            keysDown.Clear();
            foreach (var call in pending.Where(p => p.due <= time + 1e-6).ToList())
                if (pending.Remove(call))
                    Call(call.script, call.method);
            if (sceneToLoad != null)
                Load(sceneToLoad);
        }

        internal static void Remove(GameObject gameObject)
        {
            objects.Remove(gameObject);
            pending.RemoveAll(p => p.script.gameObject == gameObject);
        }

        static void Load(string scene)
        {
            objects.Clear();
            pending.Clear();
            sceneToLoad = null;
            Scene = scene;
            buildScene(scene);
        }

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Call(MonoBehaviour script, string method)
        {
            if (objects.Contains(script.gameObject))
                script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
