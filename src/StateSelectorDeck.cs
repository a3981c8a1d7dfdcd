/*
 * Shows the deck selector while hiding the home, info and HUD panels; OnExit disables it and
 * brings back info and home but not the HUD. From Init onward the state follows animator events
 * and locks itself whenever the idle animation listener reports EXIT, unlocking on ENTER, while
 * Reset clears the lock.
 */
using UnityEngine;

using BestHTTP.JSON;
using TubiEnums;

public class StateSelectorDeck : BaseLogedState
{
    public static string Name;
    private GamePropBase DeckAnchors;

    private bool isReadyToWalk = false;

    public StateSelectorDeck()
    {
        Name = "SelectorDeck";
        Priority = 1;
        Reset();
    }

    public override void Reset()
    {
        Locked = false;
        BlocksPopUps = false;
    }


    public override void Init(AnimationManager _manager)
    {
        base.Init(_manager);
        GameMode_EventManager.AddListener<AnimatorEvent>(OnAnimatorEvent);

    }

    void OnDestroy()
    {
        GameMode_EventManager.RemoveListener<AnimatorEvent>(OnAnimatorEvent);
    }

    void OnAnimatorEvent(AnimatorEvent e)
    {
        // The runtime type must be exactly AnimationListenerIdle; events from other listeners
        // leave Locked unchanged.
        if (e.listenerType.GetType() == typeof(AnimationListenerIdle))
        {
            if (e.animatorEventType == AnimatorEventType.ENTER)
            {
                Locked = false;
            }
            if (e.animatorEventType == AnimatorEventType.EXIT)
            {
                // Locked stays true until the idle animation is entered again or Reset runs.
                Locked = true;
            }
        }      
    }   

    public override void OnEnter()
    {
        base.OnEnter();
        GM.Get().ShowGUI(GUIType.DECKSELECTOR);
        GM.Get().DisableGUI(GUIType.HOME);
        GM.Get().DisableGUI(GUIType.TUBIINFO);
        GM.Get().DisableGUI(GUIType.HUD);

    }

    public override void OnExit()
    {
        base.OnExit();
        GM.Get().DisableGUI(GUIType.DECKSELECTOR);
        GM.Get().ShowGUI(GUIType.TUBIINFO);
        GM.Get().ShowGUI(GUIType.HOME);
    }

    public override void OnUpdate(float dt)
    {
    }

    public override void ManageEvent(BaseEvent eEvent)
    {
        base.ManageEvent(eEvent);
    }

    public override string GetName()
    {
        return Name;
    }
}
