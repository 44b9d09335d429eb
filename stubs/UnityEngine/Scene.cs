// Stand-in for the Unity engine, which cannot be had here: the scene's objects, their components
// and the player loop that calls the scripts (Awake, OnEnable, Start, Invoke, SendMessage), kept plain.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            Engine.objects.Remove(obj as GameObject);
        }

        // As in Unity, a destroyed object equals null.
        public static bool operator ==(Object x, Object y)
        {
            return ReferenceEquals(x, y) || (x is null || x.destroyed) && (y is null || y.destroyed);
        }

        public static bool operator !=(Object x, Object y) { return !(x == y); }
        public override bool Equals(object other) { return other is Object o && this == o; }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public enum PrimitiveType { Cube }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        Transform ownTransform;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            ownTransform = new Transform { gameObject = this };
            components.Add(ownTransform);
            Engine.objects.Add(this);
        }

        public Transform transform
        {
            get
            {
                if (destroyed) throw new NullReferenceException("The GameObject '" + name + "' has been destroyed.");
                return ownTransform;
            }
        }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (ownTransform.parent == null || ownTransform.parent.gameObject.activeInHierarchy); }
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            return new GameObject(type.ToString());
        }

        public void SetActive(bool value)
        {
            bool wasActive = activeInHierarchy;
            activeSelf = value;
            if (!wasActive && activeInHierarchy && !Engine.loading) Activate();
        }

        // Runs OnEnable (Awake first where it has not run) here and on the active children.
        internal void Activate()
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray()) behaviour.Enable();
            foreach (Transform child in ownTransform.children.ToArray())
            {
                if (child.gameObject.activeSelf) child.gameObject.Activate();
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            if (component is Transform rectTransform)
            {
                // As in Unity, a RectTransform takes the place of the object's Transform.
                components.Remove(ownTransform);
                ownTransform = rectTransform;
            }
            components.Add(component);
            if (component is MonoBehaviour behaviour && !Engine.loading && activeInHierarchy) behaviour.Enable();
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SendMessage(string methodName) { Send(methodName, new object[0]); }
        public void SendMessage(string methodName, object value) { Send(methodName, new[] { value }); }

        void Send(string methodName, object[] args)
        {
            bool received = false;
            if (activeInHierarchy)
            {
                foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
                {
                    received |= behaviour.Call(methodName, args);
                }
            }
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        // A direct child by name, inactive ones too.
        public Transform Find(string name)
        {
            return children.FirstOrDefault(child => child.gameObject.name == name);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Engine.time + time));
        }

        internal void Enable()
        {
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }
            Call("OnEnable");
        }

        // Calls the script's method of that name, private ones and those of base classes too; an
        // exception is logged, as Unity does, and the caller goes on. False when there is no such method.
        internal bool Call(string methodName, params object[] args)
        {
            for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
                if (method == null) continue;
                try
                {
                    method.Invoke(this, args);
                }
                catch (TargetInvocationException e)
                {
                    Debug.LogError(e.InnerException);
                }
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// The stand-in's own part, for the host: what the Unity player does between the scripts' calls.
    /// </summary>
    public static class Engine
    {
        public const double FrameTime = 0.02;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour behaviour, string methodName, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static double time;
        internal static bool loading;

        /// <summary>Set by Application.Quit: the host's run ends.</summary>
        public static bool HasQuit { get; internal set; }

        /// <summary>
        /// Drops every object, lets build create the new scene and set its fields, then wakes and
        /// enables what is active, as Unity does when a scene has loaded.
        /// </summary>
        public static void LoadScene(Action build)
        {
            foreach (GameObject old in objects.ToArray()) Object.Destroy(old);
            invokes.Clear();
            HasQuit = false;
            loading = true;
            try
            {
                build();
            }
            finally
            {
                loading = false;
            }
            foreach (GameObject root in objects.ToArray())
            {
                if (root.transform.parent == null && root.activeSelf) root.Activate();
            }
        }

        /// <summary>
        /// One frame: time moves on; Start runs for each active behaviour that has not started;
        /// then every Invoke whose time has come.
        /// </summary>
        public static void Frame()
        {
            time += FrameTime;
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().ToArray())
                {
                    if (behaviour.started) continue;
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            }
            var due = invokes.FindAll(invoke => invoke.due <= time);
            invokes.RemoveAll(invoke => invoke.due <= time);
            foreach (var invoke in due) invoke.behaviour.Call(invoke.methodName);
        }

        public static void Wait(float seconds)
        {
            for (int frame = 0; frame < Math.Round(seconds / FrameTime); frame++) Frame();
        }
    }
}
