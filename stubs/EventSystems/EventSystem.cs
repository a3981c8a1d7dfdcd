// Stand-in for Unity's UI event system (UnityEngine.EventSystems), not rebuilt here: nothing is drawn,
// so no raycast ever hits; selection is plain state.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
		protected virtual void Awake() { }
	}

	public class EventSystem : UIBehaviour
	{
		public static EventSystem current { get; set; }
		[System.NonSerialized] GameObject m_Selected, m_FirstSelected;

		public GameObject currentSelectedGameObject { get { return m_Selected; } }
		public GameObject firstSelectedGameObject { get { return m_FirstSelected; } set { m_FirstSelected = value; } }

		public void SetSelectedGameObject(GameObject selected) { m_Selected = selected; }
		/// <summary>
		/// Gives false for every pointer, where Unity gives true while the pointer is over a UI
		/// object.
		/// </summary>
		public bool IsPointerOverGameObject(int pointerId) { return false; }
		/// <summary>
		/// Always leaves the list empty; Unity fills it from its raycasters.
		/// </summary>
		public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults) { raycastResults.Clear(); }

		void OnEnable() { current = this; }
		void OnDisable() { if (current == this) current = null; }
	}

	public class PointerEventData
	{
		public Vector2 position;
		public GameObject pointerEnter;
		public Camera pressEventCamera;
		public PointerEventData(EventSystem eventSystem) { }
	}

	public struct RaycastResult
	{
		public GameObject gameObject;
	}

	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
	public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
	public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
	public interface IDragHandler { void OnDrag(PointerEventData eventData); }
	public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
	public interface IDropHandler { void OnDrop(PointerEventData eventData); }
}
