/*
 * Bed prop that, once initialised, toggles the bed by raising a ToggleBedEvent when clicked.
 */
using UnityEngine;

public class GamePropBed : GamePropBase
{

    public override void Init()
    {
        Debug.Log("init bed");
        CanClickOnState = true;
    }

    public override void Click()
    {
        // Ignores clicks while a tutorial is showing or unfinished, except during the Cerdito
        // step, which lets the bed through.
        if ((TutorialSectionsManager.showingTutorial || TutorialManager.GetCurrentTutorial() != TubiEnums.TutorialSteps.Complete)
            && TutorialManager.GetCurrentTutorial() != TubiEnums.TutorialSteps.Cerdito) {
            return;
        }
        base.Click();
        Debug.Log("bed clicked");
        GameMode_EventManager.TriggerEvent<ToggleBedEvent>(new ToggleBedEvent());
    }
}
