// Stand-in for the Unity engine, written for this project: not Unity's own code. Sound sources,
// which play silently for their clip's length, and animators, which keep their parameters and play
// one looping state.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        AudioClip playing;
        double started;

        public void Play()
        {
            playing = clip;
            started = Engine.time;
        }

        public void Stop()
        {
            playing = null;
        }

        public bool isPlaying
        {
            get { return playing != null && Engine.time < started + playing.length; }
        }
    }

    public struct AnimatorStateInfo { }

    public class StateMachineBehaviour : Object
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    /// <summary>
    /// Keeps its parameters until its object is switched off, when they go back to their defaults
    /// as in Unity. With behaviours and a state length from the scene, it plays that one state in
    /// a loop: OnStateEnter when it becomes live and each time the state starts again, OnStateExit
    /// each time the length has passed.
    /// </summary>
    public class Animator : Behaviour
    {
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public readonly List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
        public float state_length;
        double state_time;

        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public void SetTrigger(string name) { parameters[name] = true; }

        public bool GetBool(string name)
        {
            return parameters.TryGetValue(name, out object value) && (bool)value;
        }

        public int GetInteger(string name)
        {
            return parameters.TryGetValue(name, out object value) ? (int)value : 0;
        }

        internal override void Became_live()
        {
            state_time = 0;
            foreach (var behaviour in behaviours)
                behaviour.OnStateEnter(this, new AnimatorStateInfo(), 0);
        }

        internal override void Stopped_live()
        {
            parameters.Clear();
        }

        internal void Play(double seconds)
        {
            if (behaviours.Count == 0 || state_length <= 0)
                return;
            state_time += seconds;
            if (state_time < state_length - 1e-4f)
                return;
            foreach (var behaviour in behaviours)
                behaviour.OnStateExit(this, new AnimatorStateInfo(), 0);
            Became_live();
        }
    }
}
