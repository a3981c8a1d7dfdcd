/*
 * Shows the child objects tied to one room type and hides the rest.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoomBehavior : MonoBehaviour
{

    [System.Serializable]
    public class RoomObject
    {
        public TubiEnums.RoomType room;
        public GameObject child;
    }


    public List<RoomObject> roomBehaviors;

    public void SetRoom(TubiEnums.RoomType _room)
    {
        // An object listed in two entries ends with the state set by the later one.
        foreach (RoomObject behaviour in roomBehaviors)
        {
            if (behaviour.room == _room)
            {
                behaviour.child.SetActive(true);
            }
            else
            {
                behaviour.child.SetActive(false);
            }
        }
    }

 
}
