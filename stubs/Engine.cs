// Stand-in for the Unity engine's core, which is not here: objects and components, the frame loop
// with its messages, coroutines and invokes, scene loading by the build list, Time, Application,
// PlayerPrefs, Input and Debug. Engine is the host's side: it boots a build list and runs frames.
// A loaded scene has had Awake, then Start, before the host's next command, as a player's first tap
// comes after the scene's first frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static (string name, Action build)[] BuildList;
        public static List<GameObject> Objects = new List<GameObject>();
        public static Dictionary<string, int> Prefs = new Dictionary<string, int>();
        public static List<(Rect rect, Texture texture)> Draws = new List<(Rect, Texture)>();
        public static Touch[] Touches = new Touch[0];
        public static HashSet<KeyCode> Keys = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> LastKeys = new HashSet<KeyCode>();
        public static bool Quit;
        internal static float time;
        internal static int frame, loaded, toLoad = -1;
        internal static List<Routine> routines = new List<Routine>();
        internal static List<(GameObject go, float due)> destroys = new List<(GameObject, float)>();
        static Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        internal class Routine
        {
            public MonoBehaviour owner; public IEnumerator body; public string invoke; public float rate;
            public object wait; public float due; public int frame;
        }

        /// <summary>Starts a run: fresh prefs, time, ads and scene, then loads that level.</summary>
        public static void Boot((string, Action)[] buildList, int level)
        {
            BuildList = buildList;
            Prefs.Clear();
            Quit = false;
            Time.timeScale = 1;
            AdsManager.Instance = new AdsManager();
            Load(level);
        }

        static void Load(int level)
        {
            Objects.Clear(); routines.Clear(); destroys.Clear(); Physics2D.contacts.Clear();
            loaded = level;
            BuildList[level].build();
            foreach (var b in Behaviours()) Wake(b, false);
            foreach (var b in Behaviours()) Wake(b, true);
        }

        internal static int Index(string name)
        {
            int i = Array.FindIndex(BuildList, s => s.name == name);
            if (i < 0) Debug.Log("Scene '" + name + "' couldn't be loaded because it is not in the build list");
            return i;
        }

        internal static MonoBehaviour[] Behaviours() =>
            Objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();

        /// <summary>Calls a message by name, private or public, if the target has it.</summary>
        internal static object Send(object target, string message, params object[] args)
        {
            var type = target.GetType();
            if (!messages.TryGetValue((type, message), out var method))
                messages[(type, message)] = method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method?.Invoke(target, args);
        }

        static void Wake(MonoBehaviour b, bool start)
        {
            if (!b.awake) { b.awake = true; Send(b, "Awake"); }
            if (start && !b.started) { b.started = true; Send(b, "Start"); }
        }

        static void SendAll(string message)
        {
            foreach (var b in Behaviours()) if (b.gameObject.activeSelf) Send(b, message);
        }

        internal static void Advance(Routine r)
        {
            if (r.invoke != null) { Send(r.owner, r.invoke); r.due += r.rate; return; }
            routines.Remove(r);
            if (!r.body.MoveNext()) return;
            r.wait = r.body.Current;
            r.frame = frame;
            if (r.wait is WaitForSeconds w) r.due = time + w.seconds;
            routines.Add(r);
        }

        static void Resume(Func<Routine, bool> ready)
        {
            foreach (var r in routines.ToArray())
                if (routines.Contains(r) && ready(r)) Advance(r);
        }

        /// <summary>One frame of 0.02 s, in the engine's order.</summary>
        public static void Frame()
        {
            frame++;
            time += Time.deltaTime;
            foreach (var b in Behaviours()) Wake(b, true);
            // Each frame here runs FixedUpdate and the physics step exactly once unless time is
            // stopped, whereas Unity runs them as many times as its fixed timestep fits into the
            // frame.
            if (Time.timeScale > 0) { SendAll("FixedUpdate"); Physics2D.Step(); }
            SendAll("Update");
            Resume(r => r.wait is WaitForSeconds || r.invoke != null ? r.due <= time : r.wait == null && r.frame < frame);
            Draws.Clear();
            SendAll("OnGUI");
            Resume(r => r.wait is WaitForEndOfFrame);
            foreach (var d in destroys.ToArray())
                if (d.due <= time)
                {
                    destroys.Remove(d);
                    Objects.Remove(d.go);
                    routines.RemoveAll(r => r.owner.gameObject == d.go);
                }
            LastKeys = new HashSet<KeyCode>(Keys);
            if (toLoad >= 0) { int level = toLoad; toLoad = -1; Load(level); }
        }

        internal static void Instantiated(GameObject go)
        {
            foreach (var b in go.components.OfType<MonoBehaviour>()) Wake(b, false);
        }
    }

    public class Object
    {
        public string name;

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only a GameObject works here, and any other Object gives a NullReferenceException;
            // Unity also accepts a component and clones its whole object.
            var source = original as GameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.components.Clear();
            foreach (var c in source.components)
            {
                // Components are copied field by field, so a reference from the clone to the
                // prefab's own objects still points at the prefab; Unity remaps references inside
                // the copied object to the clone.
                var clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour b) b.awake = b.started = false;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Instantiated(copy);
            return copy as T;
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            // A component passed here throws an InvalidCastException, unlike Unity, which removes
            // just that component.
            Engine.destroys.Add(((GameObject)obj, Engine.time + t));
        }

        public override string ToString() => name;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        internal List<Component> components = new List<Component>();

        /// <summary>A new object joins the loaded scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public Transform transform => GetComponent<Transform>();

        /// <summary>
        /// Only sets the flag. Unity also sends OnEnable or OnDisable, while here an object first
        /// activated later gets Awake and Start from the next Frame.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.activeSelf && o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public void Translate(Vector3 translation) => position = position + translation;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.Advance(new Engine.Routine { owner = this, body = routine });
            // Always gives null, unlike Unity, which returns a Coroutine that StopCoroutine can
            // take.
            return null;
        }

        public Coroutine StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Send(this, methodName));

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.routines.Add(new Engine.Routine { owner = this, invoke = methodName, due = Engine.time + time, rate = repeatRate });

        public static void print(object message) => Debug.Log(message);
    }

    public class Coroutine { }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForEndOfFrame { }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public static class Time
    {
        public static float timeScale = 1f;
        /// <summary>
        /// Each frame lasts a fixed 0.02 s times timeScale, whereas Unity measures real frame time.
        /// </summary>
        public static float deltaTime => 0.02f * timeScale;
    }

    public static class Application
    {
        public static int loadedLevel => Engine.loaded;
        public static string loadedLevelName => Engine.BuildList[Engine.loaded].name;

        public static void LoadLevel(int index) => Engine.toLoad = index;

        public static void LoadLevel(string name)
        {
            int i = Engine.Index(name);
            if (i >= 0) Engine.toLoad = i;
        }

        public static void Quit() => Engine.Quit = true;

        public static void OpenURL(string url) => Debug.Log("open url: " + url);
    }

    public static class PlayerPrefs
    {
        public static int GetInt(string key, int defaultValue = 0) => Engine.Prefs.TryGetValue(key, out var v) ? v : defaultValue;
        /// <summary>
        /// Values live only in Engine.Prefs, which Boot clears; Unity keeps PlayerPrefs across
        /// runs.
        /// </summary>
        public static void SetInt(string key, int value) => Engine.Prefs[key] = value;
    }

    public enum KeyCode { Escape, Mouse0 }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        public static Touch[] touches => Engine.Touches;
        public static int touchCount => Engine.Touches.Length;
        public static bool GetKey(KeyCode key) => Engine.Keys.Contains(key);
        public static bool GetKeyUp(KeyCode key) => Engine.LastKeys.Contains(key) && !Engine.Keys.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
