// Stand-in for UnityEngine.Object (Unity engine, not rebuilt here): name, instance id, Unity's null for
// destroyed objects, Instantiate (deep copy), Destroy at the end of the frame, DontDestroyOnLoad, FindObjectOfType;
// and ScriptableObject (a type only).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int s_nextId;
		internal string m_name;
		internal int m_id;
		internal bool m_destroyed, m_pendingDestroy;

		public Object() { m_id = ++s_nextId; }

		public string name
		{
			get { Component c = this as Component; return c != null && (object)c.m_go != null ? c.m_go.m_name : m_name; }
			set { Component c = this as Component; if (c != null && (object)c.m_go != null) c.m_go.m_name = value; else m_name = value; }
		}

		public int GetInstanceID() { return m_id; }

		public override string ToString() { return m_destroyed ? "null" : name + " (" + GetType().FullName + ")"; }
		public override int GetHashCode() { return m_id; }
		public override bool Equals(object other)
		{
			if (other != null && !(other is Object)) return false;
			return Same(this, (Object)other);
		}

		// Unity's comparison: a destroyed object equals null.
		static bool Same(Object x, Object y)
		{
			bool xn = (object)x == null, yn = (object)y == null;
			if (xn && yn) return true;
			if (yn) return x.m_destroyed;
			if (xn) return y.m_destroyed;
			return (object)x == (object)y;
		}
		public static bool operator ==(Object x, Object y) { return Same(x, y); }
		public static bool operator !=(Object x, Object y) { return !Same(x, y); }
		public static implicit operator bool(Object exists) { return !Same(exists, null); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (obj != null) Host.QueueDestroy(obj, t); }
		public static void DestroyImmediate(Object obj) { if (obj != null) Host.DestroyNow(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.m_go;
			if (go == null) return;
			if ((object)go.m_transform.m_parent != null) { Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects."); return; }
			go.SetScene(SceneManagement.SceneManager.s_ddol);
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Host.Clone(original, null, false, false, default, default); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Host.Clone(original, null, false, true, position, rotation); }
		public static Object Instantiate(Object original) { return Host.Clone(original, null, false, false, default, default); }
		public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) { return Host.Clone(original, parent, instantiateInWorldSpace, false, default, default); }

		// Only objects that are active in a loaded scene are found.
		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (Object o in Host.FindAll(typeof(T))) return (T)o;
			return null;
		}
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> r = new List<T>();
			foreach (Object o in Host.FindAll(typeof(T))) r.Add((T)o);
			return r.ToArray();
		}

		internal Object CloneAsset()
		{
			Object o = (Object)MemberwiseClone();
			o.m_id = ++s_nextId;
			o.m_name = m_name + "(Clone)";
			return o;
		}
	}

	public class ScriptableObject : Object { }
}
