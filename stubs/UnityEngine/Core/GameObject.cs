// Stand-in for UnityEngine.GameObject (Unity engine, not rebuilt here): component list, activation, tags, finding.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_components = new List<Component>();
		internal Transform m_transform;
		internal bool m_activeSelf = true;
		// A template is a prefab loaded by Resources: never awake, never found, copied by Instantiate.
		internal bool m_template;
		internal CoreScene m_scene;
		string m_tag = "Untagged";

		public GameObject(string name) : this(name, SceneManager.s_active, false, false) { }

		internal GameObject(string name, CoreScene scene, bool template, bool rect)
		{
			m_name = name;
			m_scene = scene;
			m_template = template;
			if (!template) Host.s_objects.Add(this);
			m_transform = rect ? new RectTransform() : new Transform();
			Host.Attach(this, m_transform);
		}

		public Transform transform { get { return m_transform; } }
		public GameObject gameObject { get { return this; } }
		/// <summary>
		/// Accepts any string; Unity throws when the tag is not defined.
		/// </summary>
		public string tag { get { return m_tag; } set { m_tag = value; } }
		/// <summary>
		/// Takes any int; Unity allows only layers 0 to 31.
		/// </summary>
		public int layer { get; set; }
		public bool activeSelf { get { return m_activeSelf; } }
		public bool activeInHierarchy { get { return !m_destroyed && !m_template && ChainActive; } }

		internal bool ChainActive
		{
			get
			{
				for (Transform t = m_transform; t != null; t = t.m_parent) if (!t.m_go.m_activeSelf) return false;
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (m_activeSelf == value) return;
			bool was = activeInHierarchy;
			m_activeSelf = value;
			if (Host.s_building > 0) return;
			bool now = activeInHierarchy;
			if (was && !now) Host.Deactivate(this);
			else if (!was && now) Host.Activate(this);
		}

		public T AddComponent<T>() where T : Component
		{
			Component c = AddComponentInternal(typeof(T));
			if (activeInHierarchy && Host.s_building == 0) Host.ActivateAll(new List<GameObject> { this });
			return (T)c;
		}

		internal Component AddComponentInternal(Type type)
		{
			foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (rc.m_Type0 == typeof(RectTransform)) MakeRect();
				else if (rc.m_Type0 != null && GetComponent(rc.m_Type0) == null) AddComponentInternal(rc.m_Type0);
			}
			if (NeedsRect(type)) MakeRect();
			if (typeof(Transform).IsAssignableFrom(type)) return m_transform;
			Component c = (Component)Activator.CreateInstance(type, true);
			Host.Attach(this, c);
			return c;
		}

		// UI components live on a RectTransform, as Unity gives them one.
		internal static bool NeedsRect(Type type)
		{
			if (type == typeof(RectTransform)) return true;
			for (Type b = type; b != null; b = b.BaseType) if (b.Name == "UIBehaviour" || b.Name == "Canvas") return true;
			return false;
		}

		internal void MakeRect()
		{
			Transform old = m_transform;
			if (old is RectTransform) return;
			RectTransform r = new RectTransform();
			r.m_localPosition = old.m_localPosition; r.m_localRotation = old.m_localRotation; r.m_localScale = old.m_localScale;
			r.m_parent = old.m_parent;
			if (old.m_parent != null) old.m_parent.m_children[old.m_parent.m_children.IndexOf(old)] = r;
			r.m_children.AddRange(old.m_children);
			foreach (Transform c in r.m_children) c.m_parent = r;
			r.m_go = this;
			m_components[0] = r;
			m_transform = r;
			old.m_destroyed = true;
		}

		internal void SetScene(CoreScene scene)
		{
			m_scene = scene;
			foreach (Transform c in m_transform.m_children) c.m_go.SetScene(scene);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in m_components) if (c is T t) return t;
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			List<T> r = new List<T>();
			Collect(this, includeInactive, r, true);
			return r.Count > 0 ? r[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> r = new List<T>();
			Collect(this, includeInactive, r, false);
			return r.ToArray();
		}

		static bool Collect<T>(GameObject g, bool inactive, List<T> r, bool first)
		{
			if (!inactive && !g.ChainActive) return false;
			foreach (Component c in g.m_components) if (c is T t) { r.Add(t); if (first) return true; }
			foreach (Transform ch in g.m_transform.m_children) if (Collect(ch.m_go, inactive, r, first)) return true;
			return false;
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = m_transform; t != null; t = t.m_parent)
			{
				if (!t.m_go.ChainActive) continue;
				T c = t.m_go.GetComponent<T>();
				if (c != null) return c;
			}
			return default(T);
		}

		// Active objects only; a name with '/' is a path from a root object.
		public static GameObject Find(string name)
		{
			string[] parts = name.TrimStart('/').Split('/');
			foreach (GameObject g in Host.s_objects)
			{
				if (g.m_destroyed || g.m_name != parts[0] || (parts.Length > 1 && g.m_transform.m_parent != null)) continue;
				Transform t = parts.Length > 1 ? g.m_transform.Find(string.Join("/", parts, 1, parts.Length - 1)) : g.m_transform;
				if (t != null && t.m_go.activeInHierarchy) return t.m_go;
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> r = new List<GameObject>();
			// An unknown tag gives an empty array here; Unity throws.
			foreach (GameObject g in Host.s_objects) if (g.m_tag == tag && g.activeInHierarchy) r.Add(g);
			return r.ToArray();
		}
	}
}
