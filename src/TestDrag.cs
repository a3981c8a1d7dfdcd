/*
 * Lets one item image either be dragged or scroll a HorizontalScrollSnap, choosing on each drag
 * frame from the direction since the drag began. Begin and end of drag save and restore the
 * image's local position and pivot. They also pass the event to both the snap and its scroll rect,
 * so each keeps its own drag state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;



public class TestDrag : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerDownHandler, IPointerUpHandler
{

    [SerializeField] private Image itemImage;
    ItemInventory item;
    private Vector2 startPosition;
    private Vector2 pivot;

    public UnityEngine.UI.Extensions.HorizontalScrollSnap scrollSnap;
    private float transvalue;
    bool draging;
    bool was_in_the_mouth;
    Vector2 initPos;
    Vector2 diffPos;
    // Use this for initialization
    void Start()
    {
        // Saved so the drag handlers can put the snap's transition speed back to its starting
        // value.
        transvalue = scrollSnap.transitionSpeed;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnEndDrag(PointerEventData eventData)
    {
        itemImage.gameObject.GetComponent<RectTransform>().localPosition = startPosition;
        itemImage.gameObject.GetComponent<RectTransform>().pivot = pivot;
        scrollSnap.OnEndDrag(eventData);
        scrollSnap._scroll_rect.OnEndDrag(eventData);
        draging = false;
        was_in_the_mouth = false;
    }

    public void OnDrag(PointerEventData eventData)
    {
        scrollSnap.transitionSpeed = transvalue;
        OnD(eventData);
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        draging = true;
        scrollSnap.transitionSpeed = transvalue;
        startPosition = itemImage.gameObject.GetComponent<RectTransform>().localPosition;
        pivot = itemImage.gameObject.GetComponent<RectTransform>().pivot;
        // A centered pivot keeps the image centered on the pointer while it follows it.
        itemImage.gameObject.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 0.5f);
        was_in_the_mouth = false;
        initPos = eventData.position;
        scrollSnap.OnBeginDrag(eventData);
        scrollSnap._scroll_rect.OnBeginDrag(eventData);
    }

    protected virtual void OnD(PointerEventData eventData)
    {
        Transform trans = itemImage.gameObject.transform;
        // The pointer is mapped into the hovered RectTransform when there is one, otherwise into
        // the image's own transform.
        if (eventData.pointerEnter != null && eventData.pointerEnter.transform as RectTransform != null)
        {
            trans = eventData.pointerEnter.transform as RectTransform;
        }

        Vector2 localPoint;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(trans as RectTransform, eventData.position, eventData.pressEventCamera, out localPoint);

        Vector3 finalValue = (eventData.position - initPos);
        finalValue.x = Mathf.Abs(finalValue.x);

        // Sideways or downward movement scrolls; upward movement larger than the sideways part
        // moves the image. An offset of (30, 50) moves the image, while (30, -50) or (60, 50)
        // scrolls.
        if (finalValue.y <= finalValue.x)
        {
            scrollSnap.OnDrag(eventData);
            scrollSnap._scroll_rect.OnDrag(eventData);
        }
        else
        {
            Vector3 pos = trans.transform.TransformPoint(localPoint);
            itemImage.gameObject.transform.position = pos;
        }
       
        



    }

    public void OnPointerDown(PointerEventData eventData)
    {

    }

    /// <summary>
    /// A tap outside a drag refreshes the saved position and pivot, so the next end of drag
    /// restores the current ones.
    /// </summary>
    public void OnPointerUp(PointerEventData eventData)
    {
        if (!draging)
        {
            startPosition = itemImage.gameObject.GetComponent<RectTransform>().localPosition;
            pivot = itemImage.gameObject.GetComponent<RectTransform>().pivot;
        }
    }
}
