// Stand-in for the Unity engine, which is not rebuilt here: time, scenes, prefs, randomness, physics
// queries, and the frame loop that plays the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
        public static float deltaTime { get; internal set; }
    }

    public static class Application
    {
        public static string loadedLevelName { get; private set; }

        /// <summary>Loads the named scene: the objects of this one are unloaded at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Engine.unload = true;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }

        public static void SetInt(string key, int value) { ints[key] = value; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>min to max, max excluded.</summary>
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Physics
    {
        /// <summary>The colliders of active scene objects within radius of position.</summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            return Engine.objects.Where(o => o.activeSelf && (o.transform.position - position).magnitude <= radius)
                .SelectMany(o => o.components.OfType<Collider>()).ToArray();
        }
    }

    /// <summary>Not the engine's API: the frame loop that the example and tests call in the engine's place.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour who, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static readonly List<(Object obj, double due)> destroys = new List<(Object, double)>();
        internal static double time;
        internal static bool unload;

        /// <summary>One frame of the given seconds: Start of new active behaviours, Update of active ones, due Invokes, then destruction.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            foreach (MonoBehaviour b in Behaviours().Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (MonoBehaviour b in Behaviours())
                if (b.gameObject.activeSelf) Call(b, "Update");
            foreach (var call in invokes.Where(i => i.due <= time).OrderBy(i => i.due).ToList())
                if (invokes.Remove(call)) Call(call.who, call.method);
            foreach (var d in destroys.Where(d => d.due <= time).ToList())
            {
                destroys.Remove(d);
                if (d.obj is GameObject go) Unload(go);
            }
            if (unload)
            {
                unload = false;
                objects.ToList().ForEach(Unload);
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static void Call(MonoBehaviour b, string method)
        {
            b.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public
                | System.Reflection.BindingFlags.NonPublic)?.Invoke(b, null);
        }

        static void Unload(GameObject go)
        {
            go.destroyed = true;
            go.components.ForEach(c => c.destroyed = true);
            objects.Remove(go);
            invokes.RemoveAll(i => i.who.gameObject == (object)go);
        }
    }
}
