// Stand-in for Unity's UI package (UnityEngine.UI), not rebuilt here: a scroll position that reports its changes; no layout.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
	{
		public class ScrollRectEvent : UnityEvent<Vector2> { }

		public RectTransform content;
		[SerializeField] Vector2 m_NormalizedPosition = new Vector2(0f, 1f);
		[System.NonSerialized] ScrollRectEvent m_OnValueChanged;

		public ScrollRectEvent onValueChanged { get { return m_OnValueChanged ?? (m_OnValueChanged = new ScrollRectEvent()); } set { m_OnValueChanged = value; } }

		public Vector2 normalizedPosition {
			get { return m_NormalizedPosition; }
			set {
				Vector2 v = new Vector2(Mathf.Clamp01(value.x), Mathf.Clamp01(value.y));
				if (v == m_NormalizedPosition) return;
				m_NormalizedPosition = v;
				// The change is reported at once here, while Unity reports it from the scroll
				// rect's LateUpdate.
				onValueChanged.Invoke(v);
			}
		}

		public void OnBeginDrag(PointerEventData eventData) { }
		public void OnDrag(PointerEventData eventData) { onValueChanged.Invoke(m_NormalizedPosition); }
		public void OnEndDrag(PointerEventData eventData) { }
	}
}
