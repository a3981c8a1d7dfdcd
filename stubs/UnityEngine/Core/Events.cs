// Stand-in for UnityEngine.Events (Unity engine, not rebuilt here): listener lists called in the order added, after the
// calls set in the Inspector (a description gives them: a method, by name, sent to the target object's MonoBehaviours).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	[Serializable]
	internal class PersistentCall
	{
		public GameObject target;
		public string method;
	}

	[Serializable]
	public abstract class UnityEventBase
	{
		internal readonly List<Delegate> m_calls = new List<Delegate>();
		[SerializeField] internal List<PersistentCall> m_PersistentCalls = new List<PersistentCall>();

		internal void InvokePersistent()
		{
			foreach (PersistentCall p in m_PersistentCalls)
				foreach (Component c in p.target.m_components.ToArray()) if (c is MonoBehaviour mb) Host.Send(mb, p.method);
		}

		public void RemoveAllListeners() { m_calls.Clear(); }
	}

	[Serializable]
	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { m_calls.Add(call); }
		public void RemoveListener(UnityAction call) { m_calls.RemoveAll(d => d.Equals(call)); }
		public void Invoke() { InvokePersistent(); foreach (UnityAction a in m_calls.ToArray()) a(); }
	}

	[Serializable]
	public abstract class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { m_calls.Add(call); }
		public void RemoveListener(UnityAction<T0> call) { m_calls.RemoveAll(d => d.Equals(call)); }
		public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in m_calls.ToArray()) a(arg0); }
	}
}
