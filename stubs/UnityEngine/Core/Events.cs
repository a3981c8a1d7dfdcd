// Stand-in for UnityEngine.Events (Unity engine, not rebuilt here): listener lists called in the order added, after the
// calls set in the Inspector (a description gives them: a method, by name, sent to the target object's MonoBehaviours,
// with the Inspector's fixed argument if one is given, else with the event's own arguments if the method takes them).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	[Serializable]
	internal class PersistentCall
	{
		public GameObject target;
		public string method;
		public string argument;
	}

	[Serializable]
	public abstract class UnityEventBase
	{
		internal readonly List<Delegate> m_calls = new List<Delegate>();
		[SerializeField] internal List<PersistentCall> m_PersistentCalls = new List<PersistentCall>();

		internal void InvokePersistent(params object[] args)
		{
			foreach (PersistentCall p in m_PersistentCalls)
				foreach (Component c in p.target.m_components.ToArray())
				{
					if (!(c is MonoBehaviour mb)) continue;
					object[] given = p.argument != null ? new object[] { p.argument } : args;
					MethodInfo m = given.Length > 0 ? Host.Method(mb.GetType(), p.method, given.Length) : null;
					if (m == null) { Host.Send(mb, p.method); continue; }
					ParameterInfo[] ps = m.GetParameters();
					for (int i = 0; i < given.Length; i++) given[i] = Convert.ChangeType(given[i], ps[i].ParameterType, CultureInfo.InvariantCulture);
					try { m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, given, null); }
					catch (Exception e) { Debug.LogException(e); }
				}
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
		public void Invoke(T0 arg0) { InvokePersistent(arg0); foreach (UnityAction<T0> a in m_calls.ToArray()) a(arg0); }
	}

	[Serializable]
	public abstract class UnityEvent<T0, T1, T2> : UnityEventBase
	{
		public void Invoke(T0 arg0, T1 arg1, T2 arg2) { InvokePersistent(arg0, arg1, arg2); }
	}
}
