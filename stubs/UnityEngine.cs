// Stand-in for the Unity engine (UnityEngine), which cannot run here and is not rebuilt: only the
// members the game's scripts call, and Engine, which does the engine's part of holding the scene's
// objects and running its frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Unlike Unity, where a destroyed object also tests false, this tests false only for a
        /// null reference.
        /// </summary>
        public static implicit operator bool(Object o) => o is not null;

        /// <summary>Copies a GameObject with all its components into the scene, placed as given.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Unlike Unity, the original must be a GameObject, as a component fails this cast, and
            // only its components are copied, not its child objects.
            var source = (GameObject)(Object)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, activeSelf = source.activeSelf };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var component in source.components)
                copy.Add(component.Copy());
            return (T)(Object)copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        public Transform transform { get; }
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            if (inScene) Engine.objects.Add(this);
        }

        /// <summary>
        /// Unlike Unity, no OnEnable or OnDisable is called here; only the flag changes.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type) => Add((Component)Activator.CreateInstance(type));
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Unlike Unity, setting enabled calls no OnEnable or OnDisable.
        /// </summary>
        public bool enabled { get; set; } = true;
        internal bool started;

        internal override Component Copy()
        {
            var copy = (Behaviour)base.Copy();
            copy.started = false;
            return copy;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Transform parent;
    }

    /// <summary>The engine's scene and frame loop.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(IEnumerator routine, double until)> waiting = new List<(IEnumerator, double)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static double time;

        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Empties the scene.</summary>
        public static void NewScene()
        {
            objects.Clear();
            waiting.Clear();
            time = 0;
            GUI.skin = null;
        }

        /// <summary>An object kept outside the scene, as a prefab asset is: it runs only in its copies.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        /// <summary>Runs one frame: Start where due, Update, the coroutines whose wait is over, OnGUI.</summary>
        public static void Frame(float seconds)
        {
            time += seconds;
            Time.deltaTime = seconds;
            foreach (var behaviour in Running().Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (var behaviour in Running().Where(b => b.started)) Call(behaviour, "Update");
            var due = waiting.Where(w => w.until <= time + 1e-6).ToList();
            waiting.RemoveAll(due.Contains);
            foreach (var (routine, _) in due) Resume(routine);
            foreach (var behaviour in Running()) Call(behaviour, "OnGUI");
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        static List<Behaviour> Running() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Behaviour>()).Where(b => b.enabled).ToList();

        static void Call(Behaviour behaviour, string name)
        {
            var key = (behaviour.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Quaternion { }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
    }

    public static class Mathf
    {
        /// <summary>Rounds to the nearest whole number, halves to even.</summary>
        public static float Round(float f) => MathF.Round(f, MidpointRounding.ToEven);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }
}
