// Stand-in for UnityEngine's Transform and RectTransform (Unity engine, not rebuilt here): the parent/child tree
// in sibling order. World position = parent position + local position; rotation and scale are kept as set.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();
		internal Vector3 m_localPosition;
		internal Quaternion m_localRotation = Quaternion.identity;
		internal Vector3 m_localScale = Vector3.one;

		public Transform parent { get { return m_parent; } set { SetParent(value, true); } }
		public int childCount { get { return m_children.Count; } }
		/// <summary>
		/// An index out of range throws the list's ArgumentOutOfRangeException here, whereas Unity
		/// throws its own out-of-bounds exception.
		/// </summary>
		public Transform GetChild(int index) { return m_children[index]; }

		public Vector3 localPosition { get { return m_localPosition; } set { m_localPosition = value; } }
		public Vector3 position
		{
			get { return m_parent == null ? m_localPosition : m_parent.position + m_localPosition; }
			set { m_localPosition = m_parent == null ? value : value - m_parent.position; }
		}
		public Quaternion localRotation { get { return m_localRotation; } set { m_localRotation = value; } }
		public Quaternion rotation { get { return m_localRotation; } set { m_localRotation = value; } }
		public Vector3 localScale { get { return m_localScale; } set { m_localScale = value; } }

		/// <summary>
		/// Only this transform's world position is added to the point, whereas Unity's
		/// TransformPoint also applies the rotation and scale of this transform and its parents.
		/// </summary>
		public Vector3 TransformPoint(Vector3 position) { return this.position + position; }

		public void SetParent(Transform parent) { SetParent(parent, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if ((object)p == m_parent) return;
			Vector3 world = position;
			bool was = m_go.activeInHierarchy;
			if (m_parent != null) m_parent.m_children.Remove(this);
			m_parent = p;
			if (p != null)
			{
				p.m_children.Add(this);
				if (!m_go.m_template) m_go.SetScene(p.m_go.m_scene);
			}
			// Only the world position is kept across the reparent, whereas Unity also keeps the
			// world rotation and scale by adjusting the local ones.
			if (worldPositionStays) position = world;
			bool now = m_go.activeInHierarchy;
			if (Host.s_building > 0) return;
			if (was && !now) Host.Deactivate(m_go);
			else if (!was && now) Host.Activate(m_go);
		}

		// Direct children by name, or a path "a/b"; inactive children included.
		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string part in n.Split('/'))
			{
				Transform found = null;
				foreach (Transform c in t.m_children) if (c.m_go.m_name == part) { found = c; break; }
				if (found == null) return null;
				t = found;
			}
			return t;
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < m_children.Count; i++) yield return m_children[i];
		}
	}

	// Anchors are not modelled: anchoredPosition is the local position, rect is sizeDelta around the pivot.
	public sealed class RectTransform : Transform
	{
		internal Vector2 m_pivot = new Vector2(0.5f, 0.5f);
		internal Vector2 m_sizeDelta = new Vector2(100f, 100f);

		public Vector2 pivot { get { return m_pivot; } set { m_pivot = value; } }
		public Vector2 sizeDelta { get { return m_sizeDelta; } set { m_sizeDelta = value; } }
		public Vector2 anchoredPosition
		{
			get { return new Vector2(m_localPosition.x, m_localPosition.y); }
			set { m_localPosition = new Vector3(value.x, value.y, m_localPosition.z); }
		}
		public Rect rect { get { return new Rect(-m_pivot.x * m_sizeDelta.x, -m_pivot.y * m_sizeDelta.y, m_sizeDelta.x, m_sizeDelta.y); } }

		public Vector2 offsetMin
		{
			get { return new Vector2(m_localPosition.x - m_sizeDelta.x * m_pivot.x, m_localPosition.y - m_sizeDelta.y * m_pivot.y); }
			set
			{
				Vector2 o = offsetMin;
				float dx = value.x - o.x, dy = value.y - o.y;
				m_sizeDelta = new Vector2(m_sizeDelta.x - dx, m_sizeDelta.y - dy);
				anchoredPosition = new Vector2(m_localPosition.x + dx * (1 - m_pivot.x), m_localPosition.y + dy * (1 - m_pivot.y));
			}
		}
		public Vector2 offsetMax
		{
			get { return new Vector2(m_localPosition.x + m_sizeDelta.x * (1 - m_pivot.x), m_localPosition.y + m_sizeDelta.y * (1 - m_pivot.y)); }
			set
			{
				Vector2 o = offsetMax;
				float dx = value.x - o.x, dy = value.y - o.y;
				m_sizeDelta = new Vector2(m_sizeDelta.x + dx, m_sizeDelta.y + dy);
				anchoredPosition = new Vector2(m_localPosition.x + dx * m_pivot.x, m_localPosition.y + dy * m_pivot.y);
			}
		}
	}
}
