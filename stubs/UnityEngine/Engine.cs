// Stand-in for the Unity engine, written for this project: not Unity's own code. The frame loop
// that Unity's player runs, with its coroutines and animators; the host drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal const double frame_time = 0.02;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static int frame;

        /// <summary>
        /// Seconds of game time since the scene was loaded.
        /// </summary>
        internal static double time { get { return frame * frame_time; } }

        /// <summary>
        /// Set by Application.Quit; the host ends its run.
        /// </summary>
        public static bool quit { get; internal set; }

        /// <summary>
        /// Every exception that a script threw, in the order they came, as Unity's console keeps
        /// them.
        /// </summary>
        public static readonly List<Exception> exceptions = new List<Exception>();

        public static IReadOnlyList<GameObject> Objects { get { return objects; } }

        /// <summary>
        /// Drops the loaded scene and starts the clock again, as a fresh start of the player.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            components.Clear();
            coroutines.Clear();
            exceptions.Clear();
            frame = 0;
            quit = false;
            Screen.SetResolution(1920, 1080, true);
            QualitySettings.SetQualityLevel(0);
        }

        /// <summary>
        /// Lets the game run for the given seconds, in frames of 0.02 s.
        /// </summary>
        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / frame_time); n > 0; n--)
                Frame();
        }

        static void Frame()
        {
            frame++;
            coroutines.RemoveAll(c => c.stopped);
            var live = components.OfType<Behaviour>().Where(b => b.live).ToList();
            foreach (var behaviour in live.OfType<MonoBehaviour>().Where(b => !b.started).ToList())
            {
                if (!behaviour.live)
                    continue;
                behaviour.started = true;
                behaviour.Send("Start");
            }
            foreach (var behaviour in live.OfType<MonoBehaviour>())
            {
                if (behaviour.live && behaviour.started)
                    behaviour.Send("Update");
            }
            foreach (var coroutine in coroutines.ToList())
            {
                if (!coroutine.stopped && frame > coroutine.yield_frame && time + 1e-6 >= coroutine.resume_at)
                    Step(coroutine);
            }
            foreach (var animator in live.OfType<Animator>())
            {
                if (animator.live)
                    animator.Play(frame_time);
            }
        }

        /// <summary>
        /// Runs a coroutine up to its next yield and notes when it is due again.
        /// </summary>
        internal static void Step(Coroutine coroutine)
        {
            bool more;
            try
            {
                more = coroutine.routine.MoveNext();
            }
            catch (Exception e)
            {
                Report(e);
                more = false;
            }
            if (!more || coroutine.stopped)
            {
                coroutine.stopped = true;
                return;
            }
            coroutine.yield_frame = frame;
            var wait = coroutine.routine.Current as WaitForSeconds;
            coroutine.resume_at = time + (wait == null ? 0 : wait.seconds);
        }

        /// <summary>
        /// Brings every component of the object and its subtree, parents first, in line with
        /// whether it is now live. A change that one of the messages makes on the way is seen by
        /// the rest of the walk, and nothing is sent twice for one change.
        /// </summary>
        internal static void Refresh(GameObject go)
        {
            foreach (var component in go.components.ToList())
                component.Reconcile();
            if (!go.activeInHierarchy)
            {
                foreach (var coroutine in coroutines.Where(c => c.owner.gameObject == go))
                    coroutine.stopped = true;
            }
            foreach (var child in go.children.ToList())
                Refresh(child);
        }

        internal static void Report(Exception e)
        {
            exceptions.Add(e);
            Console.Error.WriteLine(e);
        }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal bool stopped;
        internal int yield_frame;
        internal double resume_at;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
