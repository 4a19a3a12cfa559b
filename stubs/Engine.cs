// Stand-in for the Unity engine's core (UnityEngine): objects, components, their life cycle and the
// player loop. Unity cannot run here; this runs the game's scripts frame by frame as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>Copies a GameObject with its children and components; references inside the tree point at the copies.</summary>
        public static Object Instantiate(Object original)
        {
            var map = new Dictionary<Object, Object>();
            // Only a GameObject is accepted here; Unity's Instantiate also takes a component and
            // returns that component's copy.
            var copy = ((GameObject)original).CloneTree(null, map);
            copy.name = original.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Key is Component && pair.Key is not Transform) CopyFields(pair.Key, pair.Value, map);
            Engine.Wake(copy);
            return copy;
        }

        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            for (var type = from.GetType(); type != typeof(Component) && type != typeof(MonoBehaviour); type = type.BaseType)
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    field.SetValue(to, Remap(field.GetValue(from), map));
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out var copy) ? copy : o;
            if (value is Object[] array)
            {
                var copies = (Object[])Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copies[i] = (Object)Remap(array[i], map);
                return copies;
            }
            return value;
        }

        /// <summary>Every component of type T on an active object of the loaded scene.</summary>
        public static T[] FindObjectsOfType<T>() where T : Component
        {
            return Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            // Activation only runs Awake; no OnEnable or OnDisable is ever called, unlike Unity.
            if (value) Engine.Wake(this);
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Engine.Wake(this);
            return component;
        }

        /// <summary>The first active object of that name, as Unity's Find skips inactive ones.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name) { activeSelf = activeSelf };
            copy.transform.parent = parent;
            copy.transform.position = transform.position;
            copy.transform.localScale = transform.localScale;
            map[this] = copy;
            map[transform] = copy.transform;
            foreach (var component in components.Skip(1))
            {
                var clone = (Component)Activator.CreateInstance(component.GetType());
                clone.gameObject = copy;
                copy.components.Add(clone);
                map[component] = clone;
            }
            foreach (var child in transform.children.ToList()) child.gameObject.CloneTree(copy.transform, map);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        /// <summary>
        /// A plain world-space field: moving a parent leaves its children in place, unlike Unity,
        /// where children follow their parent.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        /// <summary>
        /// Returns nothing, where Unity's StartCoroutine returns a Coroutine; in both the routine
        /// runs to its first yield at once.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Step(new Engine.Routine { owner = this, routine = routine });
    }

    public sealed class HideInInspector : Attribute { }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        /// <summary>Every frame is one fixed step.</summary>
        internal const double Step = 0.02;
        /// <summary>
        /// Always 0.02 here, whereas Unity's deltaTime varies from frame to frame.
        /// </summary>
        public static float deltaTime => (float)Step;
        public static float time => (float)Engine.Now;
    }

    public static class Application
    {
        /// <summary>The scene is swapped at the end of the frame.</summary>
        public static void LoadLevelAsync(string name) => Engine.pendingScene = name;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public static class Resources
    {
        /// <summary>Reads Resources/&lt;path&gt;.* beside the program.</summary>
        public static T Load<T>(string path) where T : Object
        {
            var file = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*").FirstOrDefault();
            return file == null ? null : new TextAsset { name = path, text = File.ReadAllText(file) } as T;
        }
    }

    /// <summary>The player loop: the host registers scenes, loads one and runs frames.</summary>
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public double resumeAt;
            public long steppedAt;
        }

        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string sceneName;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static long frames;
        internal static double Now => frames * Time.Step;
        internal static string pendingScene;
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool building;

        /// <summary>Destroys every object and builds the named scene; then every active component wakes.</summary>
        public static void Load(string name)
        {
            objects.Clear();
            routines.Clear();
            building = true;
            try { scenes[name](); }
            finally { building = false; }
            sceneName = name;
            foreach (var root in objects.Where(g => g.transform.parent == null).ToList()) Wake(root);
        }

        /// <summary>Awake for each component of the tree that is active in the hierarchy and has not woken.</summary>
        internal static void Wake(GameObject root)
        {
            if (building) return;
            foreach (var behaviour in Tree(root).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
            {
                if (behaviour.awoken || !behaviour.gameObject.activeInHierarchy) continue;
                behaviour.awoken = true;
                Call(behaviour, "Awake");
            }
        }

        static IEnumerable<GameObject> Tree(GameObject root) => new[] { root }.Concat(root.transform.children.ToList().SelectMany(c => Tree(c.gameObject)));

        /// <summary>One frame: pending Start, FixedUpdate, Update, coroutines, OnGUI, then a requested scene load.</summary>
        public static void Frame()
        {
            var behaviours = objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours)
            {
                if (!behaviour.awoken || behaviour.started || !behaviour.gameObject.activeInHierarchy) continue;
                behaviour.started = true;
                if (Call(behaviour, "Start") is IEnumerator routine) behaviour.StartCoroutine(routine);
            }
            // FixedUpdate runs exactly once per frame, where Unity may run it zero or several
            // times. No LateUpdate is called either, unlike Unity.
            Run(behaviours, "FixedUpdate");
            Run(behaviours, "Update");
            foreach (var routine in routines.ToList())
            {
                if (!routine.owner.gameObject.activeInHierarchy) routines.Remove(routine);
                else if (routine.steppedAt < frames && Now >= routine.resumeAt - 1e-9) Step(routine);
            }
            Event.current = new Event { type = Input.FrameEvent() };
            Run(behaviours, "OnGUI");
            Input.EndFrame();
            frames++;
            if (pendingScene == null) return;
            var name = pendingScene;
            pendingScene = null;
            Load(name);
        }

        static void Run(List<MonoBehaviour> behaviours, string method)
        {
            foreach (var behaviour in behaviours)
                if (behaviour.started && behaviour.gameObject.activeInHierarchy) Call(behaviour, method);
        }

        internal static void Step(Routine routine)
        {
            routine.steppedAt = frames;
            if (!routines.Contains(routine)) routines.Add(routine);
            try
            {
                if (!routine.routine.MoveNext()) routines.Remove(routine);
                else routine.resumeAt = Now + (routine.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
            }
            catch (Exception e)
            {
                routines.Remove(routine);
                Print(e, routine.owner.GetType().Name + " coroutine");
            }
        }

        /// <summary>Calls a callback by name, private ones too; what it throws is printed as one line.</summary>
        static object Call(MonoBehaviour behaviour, string name)
        {
            var key = (behaviour.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method == null) return null;
            try { return method.Invoke(behaviour, null); }
            catch (TargetInvocationException e)
            {
                Print(e.InnerException, key.Item1.Name + "." + name);
                return null;
            }
        }

        static void Print(Exception e, string where) => Console.WriteLine(e.GetType().Name + ": " + e.Message + " (in " + where + ")");
    }
}
