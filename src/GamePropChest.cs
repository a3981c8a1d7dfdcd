/*
 * Chest prop that opens the store by sending a ShowStoreEvent to the player when clicked.
 */
using UnityEngine;

public class GamePropChest : GamePropBase
{

    public override void Init()
    {

        CanClickOnState = true;

    }

     public override void Click()
    {

        // Reacts only once the tutorial is complete and not showing, and only while the player is
        // idle or asleep.
        if (TutorialSectionsManager.showingTutorial
            || TutorialManager.GetCurrentTutorial() != TubiEnums.TutorialSteps.Complete
            || (GameMode_Base.Get().Player.getCurrentStateName() != StateIdle.Name && GameMode_Base.Get().Player.getCurrentStateName() != StateSleep.Name)) {
            return;
        }

        base.Click();


        ShowStoreEvent ev = new ShowStoreEvent();

        GameMode_Base.Get().Player.ManageEvent(ev);

    }

}
