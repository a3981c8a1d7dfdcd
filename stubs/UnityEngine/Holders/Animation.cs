// Stand-in for UnityEngine's Animator, AnimatorStateInfo, AnimatorClipInfo, AnimationClip, RuntimeAnimatorController, StateMachineBehaviour (Unity engine, not rebuilt here).
// No state machine runs: calls are recorded, no transition happens and no StateMachineBehaviour callback fires.
// Each layer plays one clip at a time: the state last played on it (no animation data, so its length is 0).
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public float length { get; set; }
	}

	public class RuntimeAnimatorController : Object { }

	public struct AnimatorStateInfo
	{
		internal string name;
		public bool IsName(string name) => name != null && name == this.name;
		public float length => 0f;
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

		public void SetTrigger(string name) => triggers.Add(name);
		public void ResetTrigger(string name) => triggers.Remove(name);
		public void SetBool(string name, bool value) => bools[name] = value;
		public void Play(string stateName) => Play(stateName, -1);
		public void Play(string stateName, int layer) => states[layer < 0 ? 0 : layer] = stateName;
		public void Play(string stateName, int layer, float normalizedTime) => Play(stateName, layer);
		public float GetLayerWeight(int layerIndex) => layerIndex == 0 ? 1f : 0f;
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { name = states.TryGetValue(layerIndex, out string s) ? s : null };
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
