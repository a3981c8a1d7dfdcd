/*
 * Deck prop that raises a DeckManagerEvent after the base click handling marks it as the
 * interacting prop.
 */
using UnityEngine;

public class GamePropDeck : GamePropBase
{
    public override void Init()
    {
        CanClickOnState = true;
    }

     public override void Click()
    {
        base.Click();

        GameMode_EventManager.TriggerEvent<DeckManagerEvent>(new DeckManagerEvent());
    }
}
