/*
 * Shower prop for the bath. A click-up is passed to StateUseBath when that is the player's state,
 * and the two drop particle systems play only while the mouse is held on it.
 */
using UnityEngine;

public class GamePropShower2 : GamePropBase {

    public ParticleSystem drops;
    public ParticleSystem drops2;

    public override void Init()
    {
        CanClickOnState = true;

    }
    public override void OnClicked(Collider2D collider, Vector3 _objPosition, Vector3 _pointerPosition)
    {
        // The bath state is told about the click-up even when CanClickOnState is false, because
        // that flag only gates Click.
        base.OnClicked(collider, _objPosition, _pointerPosition);
        StateUseBath theState = GameMode_Base.Get().Player.getCurrentState() as StateUseBath;
        if (theState != null)
        {
            theState.OnShowerClickUp();
        }

    }

    public override void Click()
    {
        base.Click();
    }

    void OnMouseDown()
    {
        drops.Play();
        drops2.Play();
    }

    void OnMouseUp()
    {
        drops.Stop();
        drops2.Stop();
    }

}
