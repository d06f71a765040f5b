// Stand-in for the Unity engine (UnityEngine), which does not run here: only the members that the
// scripts in src/ call, doing their work for real. Engine runs the frames, coroutines, invokes and
// scene loads, and holds the build list that the start (host/) fills.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.Objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public GameObject gameObject => this;

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.name = name;
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message) => Console.WriteLine(message);

        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(routine);

        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Call(methodName));

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.time + time));

        public void CancelInvoke() => Engine.invokes.RemoveAll(pending => pending.owner == this);

        internal object Call(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(this, null);
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Records what it played, with the pitch it played at, as there is no sound device here.
    /// </summary>
    public class AudioSource : Component
    {
        public float pitch = 1;
        public readonly List<(AudioClip clip, float pitch)> played = new List<(AudioClip, float)>();

        public void Play() => played.Add((null, pitch));

        public void PlayOneShot(AudioClip clip) => played.Add((clip, pitch));
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>
    /// A scene load: its progress rises over frames to 0.9 and stays there while activation is
    /// held; once it is allowed the scene switches and the load is done.
    /// </summary>
    public class AsyncOperation
    {
        internal int level;
        public bool allowSceneActivation = true;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static void LoadLevel(int index) => Engine.pendingLevel = index;

        public static void LoadLevel(string name) => LoadLevel(Engine.Index(name));

        public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);

        public static void Quit() => Engine.Quitting = true;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Mathf
    {
        public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);

        public static int RoundToInt(float value) => (int)Math.Round(value);
    }

    /// <summary>
    /// The player loop. A frame runs Start once and then Update on each script of an active object,
    /// resumes the coroutines that are due, calls the invokes that are due, advances the scene
    /// loads, switches scene if one was asked for, and then advances scaled time.
    /// </summary>
    public static class Engine
    {
        public const float FrameLength = 0.02f;
        const double Epsilon = 1e-6;

        /// <summary>Scene names in build order, each with the code that fills the scene.</summary>
        public static readonly List<(string name, Action fill)> BuildList = new List<(string, Action)>();
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static bool Quitting;

        internal static double time;
        internal static int? pendingLevel;
        internal static readonly List<(MonoBehaviour owner, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        static int frame;

        class Routine
        {
            public IEnumerator body;
            public int frame;
            public double at;
        }

        internal static int Index(string sceneName) => BuildList.FindIndex(scene => scene.name == sceneName);

        /// <summary>Drops the loaded scene with its coroutines, invokes and loads, and fills the given one.</summary>
        public static void Open(int level)
        {
            pendingLevel = null;
            Objects.Clear();
            routines.Clear();
            invokes.Clear();
            loads.Clear();
            Application.loadedLevel = level;
            BuildList[level].fill();
        }

        /// <summary>
        /// Adds the script to the holder, or to a new object named after the script, and sets its
        /// public object fields as a scene file would: each to a new object named after the field,
        /// with the field's component.
        /// </summary>
        public static T Fill<T>(GameObject holder = null) where T : MonoBehaviour
        {
            var script = (holder ?? new GameObject(typeof(T).Name)).AddComponent<T>();
            foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.FieldType == typeof(GameObject))
                    field.SetValue(script, new GameObject(field.Name));
                else if (field.FieldType.IsSubclassOf(typeof(Component)))
                    field.SetValue(script, new GameObject(field.Name).AddComponent(field.FieldType));
                else if (field.FieldType == typeof(AudioClip))
                    field.SetValue(script, new AudioClip { name = field.Name });
            }
            return script;
        }

        public static void Run(float seconds)
        {
            for (int frames = Math.Max(1, (int)Math.Round(seconds / FrameLength)); frames > 0; frames--)
                Frame();
        }

        /// <summary>The scripts on the loaded scene's active objects.</summary>
        public static IEnumerable<MonoBehaviour> Scripts => Objects.ToList().Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>());

        static void StartScripts()
        {
            foreach (var script in Scripts.Where(script => !script.started))
            {
                script.started = true;
                script.Call("Start");
            }
        }

        public static void Frame()
        {
            StartScripts();
            foreach (var script in Scripts)
                script.Call("Update");
            foreach (var routine in routines.ToList())
                if (routine.frame < frame && time >= routine.at - Epsilon && routines.Contains(routine))
                    Step(routine);
            foreach (var pending in invokes.ToList())
                if (time >= pending.at - Epsilon && invokes.Remove(pending))
                    pending.owner.Call(pending.method);
            foreach (var load in loads.ToList())
            {
                load.progress = Math.Min(load.progress + 0.1f, 0.9f);
                if (load.progress == 0.9f && load.allowSceneActivation)
                {
                    load.progress = 1;
                    load.isDone = true;
                    pendingLevel = load.level;
                }
            }
            // A scene loaded in this frame starts at its end, so no click reaches a script before its Start.
            if (pendingLevel is int level)
            {
                Open(level);
                StartScripts();
            }
            frame++;
            time += FrameLength * Time.timeScale;
        }

        internal static void StartCoroutine(IEnumerator body)
        {
            var routine = new Routine { body = body };
            routines.Add(routine);
            Step(routine);
        }

        /// <summary>Runs the coroutine up to its next yield: null waits a frame, WaitForSeconds that much scaled time.</summary>
        static void Step(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            routine.frame = frame;
            routine.at = time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
        }

        internal static AsyncOperation LoadAsync(string sceneName)
        {
            var load = new AsyncOperation { level = Index(sceneName) };
            loads.Add(load);
            return load;
        }
    }
}
