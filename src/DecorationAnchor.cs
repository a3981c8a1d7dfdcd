/*
 * Prop that holds one attached decoration: AtachDirect records the decoration data and reparents
 * the given transform under this anchor.
 */
using System.Collections.Concurrent;
using DB;
using TubiEnums;
using UnityEngine;
using UnityEngine.UI;

public class DecorationAnchor : GamePropBase
{
    public DecoFamily anchorType;
    public Ccharacter_deco ownDeco;
    public RoomType room;
    public Transform childObject;

    public override void Init()
    {
    }

    public void AtachDirect(Ccharacter_deco _ownDeco, Transform newchild)
    {
        ownDeco = _ownDeco;

        childObject = newchild;
        // Passing false keeps the child's local position, rotation and scale instead of its world
        // placement.
        childObject.SetParent(transform,false);
        newchild.GoToZero();
    }
}
