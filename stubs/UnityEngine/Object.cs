// Stand-in for the Unity engine, written for this project: not Unity's own code. Objects,
// components and the messages (Awake, OnEnable, Start, Update, OnDisable) that Unity sends them.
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
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly List<GameObject> children = new List<GameObject>();
        internal GameObject parent;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = Attach(new Transform());
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (parent == null || parent.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            Engine.Refresh(this);
        }

        /// <summary>
        /// A UI component (Image, Text, Button, Slider) swaps the plain Transform for a
        /// RectTransform, as Unity does.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            if (typeof(T).Namespace == "UnityEngine.UI" && !(transform is RectTransform))
            {
                var rect = new RectTransform { localPosition = transform.localPosition, rotation = transform.rotation };
                components.Remove(transform);
                Engine.components.RemoveAt(Engine.components.LastIndexOf(transform));
                transform = Attach(rect);
            }
            T component = Attach(new T());
            component.Reconcile();
            return component;
        }

        T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            Engine.components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Any tag gives the first active match or null in this stub, unlike Unity, which throws
        /// for a tag that is not defined.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual void Reconcile() { }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion rotation;

        public Transform parent
        {
            get { return gameObject.parent == null ? null : gameObject.parent.transform; }
        }

        public int childCount { get { return gameObject.children.Count; } }

        public Transform GetChild(int index)
        {
            return gameObject.children[index].transform;
        }

        /// <summary>
        /// Local position and rotation stay as they were, unlike Unity's SetParent, which by
        /// default keeps the world position by changing the local one.
        /// </summary>
        public void SetParent(Transform new_parent)
        {
            if (gameObject.parent != null)
                gameObject.parent.children.Remove(gameObject);
            gameObject.parent = new_parent == null ? null : new_parent.gameObject;
            if (gameObject.parent != null)
                gameObject.parent.children.Add(gameObject);
            Engine.Refresh(gameObject);
        }
    }

    public class RectTransform : Transform { }

    /// <summary>
    /// A component that can be switched on and off. It is live while it is enabled and its object
    /// is active in the hierarchy; Reconcile sends OnEnable or OnDisable when that changes.
    /// </summary>
    public class Behaviour : Component
    {
        bool enabled_value = true;
        internal bool live;

        public bool enabled
        {
            get { return enabled_value; }
            set
            {
                if (enabled_value == value)
                    return;
                enabled_value = value;
                Reconcile();
            }
        }

        internal override void Reconcile()
        {
            if (gameObject.activeInHierarchy)
                Awake_once();
            bool want = enabled_value && gameObject.activeInHierarchy;
            if (want == live)
                return;
            live = want;
            if (want)
                Became_live();
            else
                Stopped_live();
        }

        internal virtual void Awake_once() { }
        internal virtual void Became_live() { }
        internal virtual void Stopped_live() { }
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // An inactive object gets null with nothing logged in this stub; Unity logs an error
            // here.
            if (!gameObject.activeInHierarchy)
                return null;
            var coroutine = new Coroutine(this, routine);
            Engine.coroutines.Add(coroutine);
            Engine.Step(coroutine);
            return coroutine;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (var coroutine in Engine.coroutines.Where(c => c.routine == routine))
                coroutine.stopped = true;
        }

        public void StopAllCoroutines()
        {
            foreach (var coroutine in Engine.coroutines.Where(c => c.owner == this))
                coroutine.stopped = true;
        }

        internal override void Awake_once()
        {
            if (awoken)
                return;
            awoken = true;
            Send("Awake");
        }

        internal override void Became_live() { Send("OnEnable"); }
        internal override void Stopped_live() { Send("OnDisable"); }

        /// <summary>
        /// Calls the message by name, public or private, as Unity does. An exception is reported
        /// and the caller goes on.
        /// </summary>
        internal void Send(string message)
        {
            var key = (GetType(), message);
            if (!messages.TryGetValue(key, out var method))
            {
                for (var type = GetType(); method == null && type != typeof(MonoBehaviour); type = type.BaseType)
                    method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                messages[key] = method;
            }
            if (method == null)
                return;
            try
            {
                // A message written as an IEnumerator, such as a coroutine Start, is only called
                // and its enumerator dropped, so its body never runs here; Unity runs it as a
                // coroutine.
                method.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                Engine.Report(e.InnerException);
            }
        }
    }
}
