// Stand-in for the Unity engine, written for this project: not Unity's own code. The UI
// components that the scripts use, with nothing drawn, and an empty SceneManagement namespace.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public float fillAmount = 1;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class Button : Behaviour
    {
        public readonly UnityEngine.Events.UnityEvent onClick = new UnityEngine.Events.UnityEvent();

        /// <summary>
        /// A click reaches the listeners only while the Button is enabled and its object is
        /// active; it says whether it did.
        /// </summary>
        public bool Click()
        {
            if (!enabled || !gameObject.activeInHierarchy)
                return false;
            onClick.Invoke();
            return true;
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (var call in listeners.ToArray())
            {
                try
                {
                    call();
                }
                catch (Exception e)
                {
                    Engine.Report(e);
                }
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// The scripts only import this namespace.
    /// </summary>
    public static class SceneManager { }
}
