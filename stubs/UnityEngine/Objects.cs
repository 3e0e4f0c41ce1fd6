// Stand-in for the Unity engine, the host that is not rebuilt: objects, components, the hierarchy and
// the messages that the engine sends to scripts. Only what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        static bool Alive(Object o) => o is not null && !o.destroyed;
        // A destroyed object compares equal to null, as an unset reference does.
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => Alive(o);

        /// <summary>
        /// Takes effect at once, whereas Unity destroys the object at the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!obj) return;
            obj.destroyed = true;
            if (obj is Component c) c.gameObject.components.Remove(c);
            if (obj is GameObject g)
            {
                foreach (Transform child in g.transform) Destroy(child.gameObject);
                g.transform.SetParent(null);
                g.components.ForEach(k => k.destroyed = true);
                GameObject.all.Remove(g);
            }
        }

        public static T FindObjectOfType<T>() where T : Object =>
            GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            all.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// Only sets the flag; unlike Unity, it sends no OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            // Unity would also send OnEnable here, but this stub sends only Awake.
            if (c is MonoBehaviour m && activeInHierarchy) m.Send("Awake");
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInParent<T>()
        {
            for (var t = transform; t is not null; t = t.parent)
                if (t.GetComponent<T>() is T c) return c;
            return default;
        }

        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
        /// <summary>
        /// Includes inactive children and disabled components, whereas Unity's overload without
        /// includeInactive leaves out inactive objects.
        /// </summary>
        public T[] GetComponentsInChildren<T>() =>
            components.OfType<T>().Concat(transform.children.SelectMany(t => t.gameObject.GetComponentsInChildren<T>())).ToArray();

        internal void Send(string message, object arg) =>
            components.OfType<MonoBehaviour>().ToList().ForEach(b => { if (b) b.Send(message, arg); });
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool live => this && enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal bool started;

        // Calls the message by name, private or public, also where a base class declares it.
        internal void Send(string message, object arg = null)
        {
            if (!messages.TryGetValue((GetType(), message), out var method))
            {
                for (var t = GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethod(message, Declared);
                messages[(GetType(), message)] = method;
            }
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { arg }, null);
        }

        /// <summary>
        /// Returns nothing and runs nothing for an inactive object, whereas Unity logs an error in
        /// that case and otherwise returns a Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => new Coroutine(this, routine).Resume();
        public void StartCoroutine(string methodName) =>
            StartCoroutine((IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null));
        public void StopAllCoroutines() => Host.coroutines.RemoveAll(c => c.owner == this);
    }

    public class Transform : Component, IEnumerable
    {
        Vector3 local;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 eulerAngles;

        public Transform parent { get; private set; }
        public Transform root => parent is null ? this : parent.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        // A child keeps its offset from its parent when the parent moves.
        public Vector3 position
        {
            // Offsets ignore the parent's rotation and scale, which Unity applies.
            get => parent is null ? local : parent.position + local;
            set => local = parent is null ? value : value - parent.position;
        }

        public void SetParent(Transform p)
        {
            var at = position;
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
            position = at;
        }

        float Yaw => eulerAngles.y * MathF.PI / 180;
        float Pitch => eulerAngles.x * MathF.PI / 180;
        public Vector3 forward => new Vector3(MathF.Sin(Yaw) * MathF.Cos(Pitch), -MathF.Sin(Pitch), MathF.Cos(Yaw) * MathF.Cos(Pitch));
        public Vector3 right => new Vector3(MathF.Cos(Yaw), 0, -MathF.Sin(Yaw));

        public void LookAt(Transform target)
        {
            var d = target.position - position;
            eulerAngles = new Vector3(-MathF.Asin(d.y / d.magnitude), MathF.Atan2(d.x, d.z), 0) * (180 / MathF.PI);
        }
    }

    public class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        double wake;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }

        // Runs to the next yield; a coroutine whose object is no longer active stops.
        internal void Resume()
        {
            Host.coroutines.Remove(this);
            if (!owner || !owner.gameObject.activeInHierarchy || !routine.MoveNext()) return;
            wake = Host.now + (routine.Current is WaitForSeconds w ? w.seconds : 0);
            Host.coroutines.Add(this);
        }

        internal bool Due => Host.now + 1e-4 >= wake;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspectorAttribute : Attribute { }
}
