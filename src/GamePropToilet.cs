/*
 * Toilet prop that, once initialised, raises StartUseToilet when clicked, after the base
 * interaction handling.
 */
using UnityEngine;

public class GamePropToilet : GamePropBase {

    public override void Init()
    {
        CanClickOnState = true;

    }

     public override void Click()
    {


        base.Click();

        GameMode_EventManager.TriggerEvent<StartUseToilet>(new StartUseToilet());
    }
}
