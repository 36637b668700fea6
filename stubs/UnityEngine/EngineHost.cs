// A stand-in for the Unity engine, not the engine itself, and this class is not Unity's API: it is
// the host's part that Unity plays, for the program that runs the scripts. It holds the build list,
// loads scenes, steps frames (Awake, Start, Update, Invoke, then the scene load asked for) and
// delivers collisions; the example and the tests drive the engine through it alone.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineHost
    {
        static (string name, Action build)[] buildList = new (string, Action)[0];
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<(double due, MonoBehaviour target, string method)> invokes = new List<(double, MonoBehaviour, string)>();
        static double time;
        static int sceneToLoad = -1;

        internal static Scene ActiveScene { get; private set; }

        /// <summary>The scenes in build order, each with the code that builds its objects.</summary>
        public static void SetBuildList(params (string name, Action build)[] scenes) => buildList = scenes;

        /// <summary>Starts a fresh run at build index 0: time runs, and nothing is kept from an earlier run.</summary>
        public static void LoadFirstScene()
        {
            time = 0;
            Time.timeScale = 1.0f;
            PlayerPrefs.values.Clear();
            Load(0);
        }

        /// <summary>One frame of the given length; a scene load asked for in it takes effect at its end.</summary>
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            foreach (var behaviour in Behaviours())
            {
                if (started.Add(behaviour))
                {
                    Call(behaviour, "Start");
                }
            }
            foreach (var behaviour in Behaviours())
            {
                Call(behaviour, "Update");
            }
            while (invokes.Any(invoke => invoke.due <= time))
            {
                var next = invokes.Where(invoke => invoke.due <= time).OrderBy(invoke => invoke.due).First();
                invokes.Remove(next);
                Call(next.target, next.method);
            }
            if (sceneToLoad >= 0)
            {
                Load(sceneToLoad);
            }
        }

        /// <summary>Calls OnCollisionEnter on the behaviours of the object that is hit.</summary>
        public static void Collide(GameObject hit, GameObject other)
        {
            foreach (var behaviour in hit.components.OfType<MonoBehaviour>().ToList())
            {
                Call(behaviour, "OnCollisionEnter", new Collision(other));
            }
        }

        internal static void Track(GameObject gameObject) => objects.Add(gameObject);

        internal static void Schedule(MonoBehaviour target, string method, float delay) => invokes.Add((time + delay, target, method));

        internal static void Cancel(MonoBehaviour target, string method) => invokes.RemoveAll(invoke => invoke.target == target && invoke.method == method);

        internal static void RequestLoad(string name)
        {
            int index = Array.FindIndex(buildList, scene => scene.name == name);
            if (index < 0)
            {
                throw new ArgumentException($"Scene '{name}' is not in the build list.");
            }
            RequestLoad(index);
        }

        internal static void RequestLoad(int buildIndex) => sceneToLoad = buildIndex;

        // The old scene's objects and their pending Invokes are gone; every Awake of the new scene
        // runs before any Start.
        static void Load(int buildIndex)
        {
            sceneToLoad = -1;
            objects.Clear();
            started.Clear();
            invokes.Clear();
            ActiveScene = new Scene(buildList[buildIndex].name, buildIndex);
            buildList[buildIndex].build();
            foreach (var behaviour in Behaviours())
            {
                Call(behaviour, "Awake");
            }
        }

        // A copy, so that a behaviour may make objects while the list is walked.
        static List<MonoBehaviour> Behaviours() =>
            objects.Where(gameObject => gameObject.activeSelf).SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>()).ToList();

        // The messages are private in the scripts, so they are found by name, as Unity does.
        static void Call(MonoBehaviour behaviour, string method, params object[] arguments)
        {
            var found = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            found?.Invoke(behaviour, arguments.Length == 0 ? null : arguments);
        }
    }
}
