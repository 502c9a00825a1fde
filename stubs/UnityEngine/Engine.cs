// Stand-in for the Unity engine (4.x API): the player loop that the host drives. Unity cannot run
// here; this keeps one static world of GameObjects, runs its frames on a fixed clock and prints a
// line for each action the game takes. It renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float frameTime = 0.05f;
        static int frame;
        public static int level = -1;
        /// <summary>The host's builder: makes the objects of level i and wires their fields.</summary>
        public static Action<int> builder;
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool building;
        internal static int pendingLevel = -1;
        static readonly List<Routine> routines = new List<Routine>();

        class Routine { public MonoBehaviour owner; public IEnumerator steps; public int wakeFrame; }

        internal static void Log(string line)
        {
            if (!building) Console.WriteLine(line);
        }

        /// <summary>Every object of the scene goes, the builder makes level index, then its objects wake.</summary>
        public static void Load(int index)
        {
            objects.Clear();
            routines.Clear();
            level = index;
            building = true;
            builder(index);
            building = false;
            Refresh();
        }

        /// <summary>Awake (first time) and OnEnable for behaviours that became active; marks the rest off.</summary>
        internal static void Refresh()
        {
            foreach (var o in objects.ToArray())
                foreach (var b in o.Behaviours())
                {
                    if (!o.activeInHierarchy) b.on = false;
                    else if (!b.on)
                    {
                        b.on = true;
                        if (!b.awoken) { b.awoken = true; b.Call("Awake"); }
                        b.Call("OnEnable");
                    }
                }
        }

        /// <summary>One frame: Start, Update, due coroutines, OnGUI, then a requested level load.</summary>
        public static void Frame()
        {
            frame++;
            var live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.Behaviours()).ToList();
            foreach (var b in live)
                if (!b.started && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    var steps = b.Call("Start") as IEnumerator;
                    if (steps != null) Step(new Routine { owner = b, steps = steps });
                }
            foreach (var b in live) if (b.gameObject.activeInHierarchy) b.Call("Update");
            foreach (var r in routines.ToArray()) if (r.wakeFrame <= frame) Step(r);
            GUI.shown.Clear();
            foreach (var b in live) if (b.gameObject.activeInHierarchy) b.Call("OnGUI");
            if (pendingLevel >= 0)
            {
                int next = pendingLevel;
                pendingLevel = -1;
                Load(next);
            }
        }

        static void Step(Routine r)
        {
            routines.Remove(r);
            if (!Run(r.owner, "coroutine", () => r.steps.MoveNext())) return;
            var wait = r.steps.Current as WaitForSeconds;
            r.wakeFrame = frame + Math.Max(1, wait == null ? 0 : (int)Math.Round(wait.seconds / frameTime));
            routines.Add(r);
        }

        /// <summary>Runs the game's code as Unity does: an exception is printed and the frame goes on.</summary>
        internal static T Run<T>(Component where, string what, Func<T> code)
        {
            try { return code(); }
            catch (Exception e)
            {
                if (e is TargetInvocationException) e = e.InnerException;
                Console.WriteLine(where.gameObject.name + ": " + e.GetType().Name + " in " + what + ": " + e.Message);
                return default(T);
            }
        }
    }

    public class Object
    {
        public string name;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal void Log(string what)
        {
            Engine.Log(gameObject.name + ": " + what);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, on, started;

        /// <summary>Calls the message by name, as Unity does, when this script has it.</summary>
        internal object Call(string message)
        {
            var method = Method(message);
            return method == null ? null : Engine.Run(this, GetType().Name + "." + message, () => method.Invoke(this, null));
        }

        internal MethodInfo Method(string message)
        {
            return GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
        }
    }

    public class GameObject : Object
    {
        public int layer;
        public GameObject parent;
        public readonly Transform transform;
        readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy { get { return active && (parent == null || parent.activeInHierarchy); } }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        internal IEnumerable<MonoBehaviour> Behaviours()
        {
            return components.OfType<MonoBehaviour>();
        }

        public void SetActive(bool value)
        {
            if (value == active) return;
            active = value;
            Engine.Log(name + (value ? ": shown" : ": hidden"));
            if (!Engine.building) Engine.Refresh();
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        /// <summary>Calls the method on every script of this object that has it.</summary>
        public void SendMessage(string methodName)
        {
            var receivers = Behaviours().Where(b => b.Method(methodName) != null).ToList();
            if (receivers.Count == 0) Console.WriteLine(name + ": SendMessage " + methodName + " has no receiver");
            foreach (var b in receivers) b.Call(methodName);
        }
    }

    public class Transform : Component
    {
        /// <summary>World position.</summary>
        public Vector3 position;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public enum RuntimePlatform { Android }

    public static class Application
    {
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

        /// <summary>The level loads at the end of this frame.</summary>
        public static void LoadLevel(int index)
        {
            Engine.Log("loads level " + index);
            Engine.pendingLevel = index;
        }

        public static void OpenURL(string url)
        {
            Engine.Log("opens " + url);
        }
    }
}
