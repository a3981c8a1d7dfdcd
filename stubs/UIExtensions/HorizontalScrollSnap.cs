// Stand-in for Unity UI Extensions' HorizontalScrollSnap (UnityEngine.UI.Extensions), not rebuilt here:
// a list of pages and a current page index; GoToScreen moves it at once and reports the page (to the listeners and
// to the calls a description gives the page-changed event); the Next and Prev buttons move one page.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI.Extensions
{
	public class HorizontalScrollSnap : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
	{
		[System.Serializable]
		public class SelectionPageChangedEvent : UnityEvent<int> { }

		public ScrollRect _scroll_rect;
		public GameObject[] ChildObjects;
		public int StartingScreen;
		public float transitionSpeed = 7.5f;
		public bool MovementScale;
		public GameObject NextButton, PrevButton;
		[SerializeField] SelectionPageChangedEvent m_OnSelectionPageChangedEvent;
		[System.NonSerialized] Vector2 dragStart;

		public int CurrentPage { get; set; }
		public SelectionPageChangedEvent OnSelectionPageChangedEvent {
			get { return m_OnSelectionPageChangedEvent ?? (m_OnSelectionPageChangedEvent = new SelectionPageChangedEvent()); }
			set { m_OnSelectionPageChangedEvent = value; }
		}

		protected override void Awake()
		{
			ScrollRect own = GetComponent<ScrollRect>();
			if (own != null) _scroll_rect = own;
			CurrentPage = StartingScreen;
			if (NextButton) NextButton.GetComponent<Button>().onClick.AddListener(() => GoToScreen(CurrentPage + 1));
			if (PrevButton) PrevButton.GetComponent<Button>().onClick.AddListener(() => GoToScreen(CurrentPage - 1));
		}

		// The callers parent the page themselves; it is only listed here.
		public void AddChild(GameObject GO, bool WorldPositionStays = false)
		{
			List<GameObject> pages = new List<GameObject>(ChildObjects ?? new GameObject[0]);
			pages.Add(GO);
			ChildObjects = pages.ToArray();
		}

		// Detaches every page (the callers destroy them) and leaves the list empty.
		public void RemoveAllChildren(out GameObject[] ChildrenRemoved)
		{
			ChildrenRemoved = ChildObjects ?? new GameObject[0];
			foreach (GameObject go in ChildrenRemoved)
				if (go != null) go.transform.SetParent(null);
			ChildObjects = new GameObject[0];
			CurrentPage = 0;
		}

		// Pages not added by AddChild are the scroll content's children, in order.
		public void InitialiseChildObjectsFromScene()
		{
			Transform c = _scroll_rect != null ? _scroll_rect.content : null;
			if (c == null || (ChildObjects != null && ChildObjects.Length > 0)) return;
			GameObject[] pages = new GameObject[c.childCount];
			for (int i = 0; i < pages.Length; i++) pages[i] = c.GetChild(i).gameObject;
			ChildObjects = pages;
		}

		// Nothing is drawn, so every page counts as visible.
		public void UpdateVisible() { }

		public void GoToScreen(int screenIndex)
		{
			if (ChildObjects == null || screenIndex < 0 || screenIndex >= ChildObjects.Length) return;
			CurrentPage = screenIndex;
			OnSelectionPageChangedEvent.Invoke(screenIndex);
		}

		public void OnBeginDrag(PointerEventData eventData) { dragStart = eventData.position; }
		public void OnDrag(PointerEventData eventData) { }

		// A swipe to the left shows the next page, to the right the previous one.
		public void OnEndDrag(PointerEventData eventData)
		{
			float dx = eventData.position.x - dragStart.x;
			if (dx < 0f) GoToScreen(CurrentPage + 1);
			else if (dx > 0f) GoToScreen(CurrentPage - 1);
		}
	}
}
