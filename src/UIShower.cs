/*
 * Shower screen whose only action is closing: if the tutorial is on one of the four shower steps,
 * it rewinds to the hygiene step, then the house returns to the bathroom.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIShower : UIScreenBase
{
    public override void FillData()
    {

    }

    public override void ShowData()
    {
    }

    public void OnCloseButton()
    {
        TubiEnums.TutorialSteps step = TutorialManager.GetCurrentTutorial();
        if (step == TubiEnums.TutorialSteps.ShowShower ||
            step == TubiEnums.TutorialSteps.ShowSoap ||
            step == TubiEnums.TutorialSteps.ShowBubbles ||
            step == TubiEnums.TutorialSteps.ShowWater)
        {
            TutorialManager.BackToStep(TubiEnums.TutorialSteps.Hygiene);
        }

        // The cast assumes GetModule returns a HouseController; the result is used without a null
        // check.
        HouseController houseController = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));
        houseController.ChangeRoom(TubiEnums.RoomType.Bathroom);
    }
}
