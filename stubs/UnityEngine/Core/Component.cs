// Stand-in for UnityEngine's Component, Behaviour and MonoBehaviour (Unity engine, not rebuilt here):
// component lookups, enabled state, coroutines, Invoke.
using System;
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_go;

		public GameObject gameObject { get { return m_go; } }
		public Transform transform { get { return m_go.m_transform; } }

		public T GetComponent<T>() { return m_go.GetComponent<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return m_go.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return m_go.GetComponentsInChildren<T>(includeInactive); }
		public T GetComponentInParent<T>() { return m_go.GetComponentInParent<T>(); }
	}

	public class Behaviour : Component
	{
		internal bool m_enabled = true;

		public bool enabled
		{
			get { return m_enabled; }
			set
			{
				if (m_enabled == value) return;
				m_enabled = value;
				if (this is MonoBehaviour mb) Host.EnabledChanged(mb);
			}
		}

		public bool isActiveAndEnabled { get { return this is MonoBehaviour mb ? mb.m_onEnabled : m_enabled && m_go.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		// Awake ran; OnEnable ran without a matching OnDisable; Start ran.
		internal bool m_awoken, m_onEnabled, m_started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCo(this, routine); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			var m = Host.Method(GetType(), methodName, value == null ? -1 : 1);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			object[] args = m.GetParameters().Length == 1 ? new object[] { value } : null;
			return Host.StartCo(this, (IEnumerator)m.Invoke(this, args));
		}

		public void StopCoroutine(Coroutine routine) { if (routine != null && routine.m_owner == this) Host.StopCo(routine); }
		public void StopCoroutine(IEnumerator routine) { foreach (Coroutine c in Host.s_coroutines.ToArray()) if (c.m_owner == this && c.m_root == routine) Host.StopCo(c); }
		public void StopAllCoroutines() { Host.StopAll(this); }

		// Calls the method after `time` seconds of game time (0 = next frame).
		public void Invoke(string methodName, float time) { Host.s_invokes.Add(new Host.Invocation { owner = this, method = methodName, due = Host.s_time + time, frame = Host.s_frame }); }
		public void CancelInvoke(string methodName) { Host.s_invokes.RemoveAll(iv => iv.owner == this && iv.method == methodName); }

		public static void print(object message) { Debug.Log(message); }
	}
}
