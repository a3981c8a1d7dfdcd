/*
 * Shower prop that, once initialised, raises StartUseShower when clicked, after the base
 * interaction handling.
 */
using UnityEngine;

public class GamePropShower : GamePropBase {

    public override void Init()
    {
        CanClickOnState = true;

    }

    public override void Click()
    {


        base.Click();

        GameMode_EventManager.TriggerEvent<StartUseShower>(new StartUseShower());
    }


}
