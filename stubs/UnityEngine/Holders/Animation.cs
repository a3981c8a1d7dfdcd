// Stand-in for UnityEngine's Animator, AnimatorStateInfo, AnimatorClipInfo, AnimationClip, RuntimeAnimatorController, StateMachineBehaviour (Unity engine, not rebuilt here).
// Calls are recorded. Each layer plays one clip at a time: the state last played on it (no animation data, so its length is 0).
// A controller a description gives (plain, not Unity's asset format) lists timed states: in the animation update of a
// frame a set trigger enters its state from any state, and a state whose length has run out is left for `next`;
// the state's StateMachineBehaviours get OnStateEnter and OnStateExit, and when its length runs out its `calls` (an
// animation's events, by method name) are sent to the animator's object. The `entry` state is entered each time
// the animator becomes active. Other triggers change nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public float length { get; set; }
	}

	public class RuntimeAnimatorController : Object
	{
		public string entry;
		public List<AnimatorControllerState> states = new List<AnimatorControllerState>();
	}

	// A state of a described controller (the stand-in's, not a Unity API).
	public class AnimatorControllerState
	{
		public string name, trigger, next;
		public float length;
		public List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
		public List<string> calls = new List<string>();
	}

	public struct AnimatorStateInfo
	{
		internal string name;
		internal float m_length;
		public bool IsName(string name) => name != null && name == this.name;
		public float length => m_length;
	}

	public struct AnimatorClipInfo
	{
		public AnimationClip clip { get; set; }
	}

	public class Animator : Behaviour
	{
		readonly HashSet<string> triggers = new HashSet<string>();
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly Dictionary<int, string> states = new Dictionary<int, string>();

		public float speed { get; set; } = 1f;
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
		public int layerCount => 1;
		public Vector3 rootPosition => transform.position;

		// The described state playing on layer 0, and when its length runs out.
		AnimatorControllerState m_state;
		double m_until;
		static readonly List<Animator> s_running = new List<Animator>();

		public void SetTrigger(string name)
		{
			triggers.Add(name);
			if (runtimeAnimatorController != null && !s_running.Contains(this)) s_running.Add(this);
		}
		public void ResetTrigger(string name) => triggers.Remove(name);
		public void SetBool(string name, bool value) => bools[name] = value;
		public void Play(string stateName) => Play(stateName, -1);
		public void Play(string stateName, int layer) { if (layer <= 0) Enter(stateName); else states[layer] = stateName; }
		public void Play(string stateName, int layer, float normalizedTime) => Play(stateName, layer);
		public float GetLayerWeight(int layerIndex) => layerIndex == 0 ? 1f : 0f;
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { name = states.TryGetValue(layerIndex, out string s) ? s : null, m_length = layerIndex == 0 && m_state != null ? m_state.length : 0f };

		// Layer 0 leaves its state (its behaviours' OnStateExit) for the named one (OnStateEnter of the described state's).
		void Enter(string stateName)
		{
			AnimatorControllerState old = m_state;
			AnimatorStateInfo info = GetCurrentAnimatorStateInfo(0);
			m_state = runtimeAnimatorController?.states.Find(x => x.name == stateName);
			states[0] = stateName;
			if (old != null) foreach (StateMachineBehaviour b in old.behaviours) b.OnStateExit(this, info, 0);
			if (m_state == null) return;
			m_until = Host.s_time + m_state.length;
			if (!s_running.Contains(this)) s_running.Add(this);
			foreach (StateMachineBehaviour b in m_state.behaviours) b.OnStateEnter(this, GetCurrentAnimatorStateInfo(0), 0);
		}

		// Becoming active starts the entry state afresh (what played before is dropped, as Unity does).
		internal void Activated()
		{
			if (runtimeAnimatorController?.entry == null) return;
			m_state = null;
			Enter(runtimeAnimatorController.entry);
		}

		// The animation update of a frame (after Update and its coroutines): triggers, then states whose time is up.
		internal static void UpdateAll()
		{
			foreach (Animator a in s_running.ToArray())
			{
				if (a.m_destroyed || a.runtimeAnimatorController == null) { s_running.Remove(a); continue; }
				if (!a.isActiveAndEnabled) continue;
				AnimatorControllerState t = a.runtimeAnimatorController.states.Find(x => x.trigger != null && a.triggers.Contains(x.trigger));
				if (t != null) { a.triggers.Remove(t.trigger); a.Enter(t.name); }
				else if (a.m_state != null && Host.s_time >= a.m_until - 1e-6)
				{
					AnimatorControllerState s = a.m_state;
					foreach (string call in s.calls)
						foreach (Component c in a.m_go.m_components.ToArray()) if (c is MonoBehaviour mb) Host.Send(mb, call);
					if (a.m_state == s) a.Enter(s.next);
				}
				if (a.m_state == null && !a.runtimeAnimatorController.states.Exists(x => x.trigger != null && a.triggers.Contains(x.trigger))) s_running.Remove(a);
			}
		}
		public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) => new[] { new AnimatorClipInfo { clip = new AnimationClip { name = GetCurrentAnimatorStateInfo(layerIndex).name ?? string.Empty } } };
	}

	// A ScriptableObject in Unity.
	public class StateMachineBehaviour : Object
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}
}
