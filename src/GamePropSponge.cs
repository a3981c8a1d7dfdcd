/*
 * Sponge prop used in the bath. Click-ups are forwarded to StateUseBath when that is the player's
 * current state, and other code can raise or restore the draw order of the sponge sprite.
 */
using UnityEngine;

public class GamePropSponge : GamePropBase {

    SpriteRenderer sponge = null;
    int original_order_layer;

    public override void Init()
    {
        CanClickOnState = true;

        // Caches the first SpriteRenderer on this object or its children. Both order methods do
        // nothing until Init has run.
        sponge = transform.GetComponentInChildren<SpriteRenderer>();
    }

    public void SetOrderLayerUp()
    {
        if (sponge != null)
        {
            // Order 500 on the Default layer draws the sponge above Default sprites with lower
            // orders.
            sponge.sortingOrder = 500;
            sponge.sortingLayerName = "Default";

        }
    }

    public void RestoreOrderLayer()
    {

        if (sponge != null)
        {
            // Only the order is put back; the sorting layer stays Default.
            sponge.sortingOrder = original_order_layer;


        }
    }


    public override void OnClicked(Collider2D collider, Vector3 _objPosition, Vector3 _pointerPosition)
    {
        // A null collider skips everything, including the base click handling.
        if (collider != null)
        {
            base.OnClicked(collider, _objPosition, _pointerPosition);

            BaseState theState = GameMode_Base.Get().Player.getCurrentState();

            if (theState as StateUseBath != null)
            {
                StateUseBath theBathState = theState as StateUseBath;
                if (theBathState != null)
                {
                    theBathState.OnSpongeClickUp();
                }
            }
        }

    }

    public override void Click()
    {

 
        base.Click();


    }

}
