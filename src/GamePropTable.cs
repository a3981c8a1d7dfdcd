/*
 * Duel table prop. Init makes it clickable and turns the highlight on only at the Complete or
 * Happiness tutorial steps, and a click raises StartDuelEvent.
 */
using UnityEngine;

public class GamePropTable : GamePropBase
{

    SpriteRenderer[] sprites;

    public Material shineMaterial;
    public Material normalMaterial;

    /// <summary>
    /// Sprites are collected once, on the first call, so children added later are not switched. Any
    /// sprite whose name contains furniture always gets the normal material.
    /// </summary>
    void setShine(bool s)
    {
        if (sprites == null)
        {
            sprites = transform.GetComponentsInChildren<SpriteRenderer>();
        }
        foreach (SpriteRenderer sprite in sprites)
        {
            if (sprite.name.Contains("furniture")) // don't shine furniture
            {
                sprite.material = normalMaterial;
            }
            else if (s)
            {
                sprite.material = shineMaterial;
            }
            else
            {
                sprite.material = normalMaterial;
            }

        }
    }

    public override void Init()
    {

        CanClickOnState = true;
        Debug.Log("**************TABLE INIT");
        TubiEnums.TutorialSteps step = TutorialManager.GetCurrentTutorial();
        if (step == TubiEnums.TutorialSteps.Complete || step == TubiEnums.TutorialSteps.Happiness)
        {
            setShine(true);

        }
        else
        {
            setShine(false);
        }
    }

     public override void Click()
    {
        base.Click();

        GameMode_EventManager.TriggerEvent<StartDuelEvent>(new StartDuelEvent());
        
    }
}
