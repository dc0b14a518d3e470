// Stand-in for the Unity engine: an animator with parameters and a state machine that the host sets
// up as the controller asset would, with no animation played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal string name;
        /// <summary>Seconds in the state: every clip here lasts one second.</summary>
        public float normalizedTime;
        public bool IsName(string stateName) => name == stateName;
    }

    public class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    /// <summary>A controller state: its behaviours, its transitions and its clip's events (time, method).</summary>
    public class AnimatorState
    {
        public string name;
        public List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
        public List<(string to, Func<Animator, bool> when)> transitions = new List<(string, Func<Animator, bool>)>();
        public List<(float time, string method)> events = new List<(float, string)>();
    }

    public class Animator : Behaviour
    {
        public float speed = 1;
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        /// <summary>The controller: the first state is the entry state.</summary>
        public List<AnimatorState> states = new List<AnimatorState>();
        AnimatorState current;
        AnimatorStateInfo info;

        public void SetFloat(string name, float value) { floats[name] = value; }
        /// <summary>
        /// A parameter that was never set reads as 0 here with no message, whereas Unity logs a
        /// warning that it does not exist.
        /// </summary>
        public float GetFloat(string name) => floats.TryGetValue(name, out float v) ? v : 0;
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
        /// <summary>
        /// The layer index is ignored because this stub has one layer, whereas Unity returns the
        /// state of the layer asked for.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => info;

        public AnimatorState AddState(string name, params StateMachineBehaviour[] behaviours)
        {
            AnimatorState s = new AnimatorState { name = name };
            s.behaviours.AddRange(behaviours);
            states.Add(s);
            return s;
        }

        public T[] GetBehaviours<T>() where T : StateMachineBehaviour
        {
            List<T> found = new List<T>();
            foreach (AnimatorState s in states)
                foreach (StateMachineBehaviour b in s.behaviours) if (b is T t) found.Add(t);
            return found.ToArray();
        }

        internal void Step(float dt)
        {
            if (states.Count == 0) return;
            if (current == null) Enter(states[0]);
            else
                foreach ((string to, Func<Animator, bool> when) in current.transitions)
                    if (when(this))
                    {
                        foreach (StateMachineBehaviour b in current.behaviours) b.OnStateExit(this, info, 0);
                        Enter(states.Find(s => s.name == to));
                        break;
                    }
            float before = info.normalizedTime;
            info.normalizedTime += dt * speed;
            foreach ((float time, string method) in current.events)
                if (time >= before && time < info.normalizedTime) gameObject.SendMessage(method);
            foreach (StateMachineBehaviour b in current.behaviours) b.OnStateUpdate(this, info, 0);
        }

        void Enter(AnimatorState state)
        {
            current = state;
            info = new AnimatorStateInfo { name = state.name };
            foreach (StateMachineBehaviour b in state.behaviours) b.OnStateEnter(this, info, 0);
        }
    }
}
