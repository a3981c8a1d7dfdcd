/*
 * Changes the left hand sprite's sortingOrder, and does nothing when handLeft is unassigned.
 */
using UnityEngine;

public class OrderLayerAnim : MonoBehaviour
{
    public SpriteRenderer handLeft;

    public void setOrderLayerHandLeft(int new_order)
    {
        if (handLeft != null)
            handLeft.sortingOrder = new_order;
    }
}
