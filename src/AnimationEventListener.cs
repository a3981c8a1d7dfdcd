/*
 * Animator state-machine behaviours that report state entry and exit by sending an AnimatorEvent
 * to GameMode_EventManager.TriggerEvent, tagged ENTER or EXIT. The empty subclasses only provide
 * separate types, so a listener can tell which kind of state fired.
 */
using UnityEngine;
public class AnimationEventListener : MonoBehaviour
{
}


public abstract class AnimationListenerBase : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // The event carries this behaviour instance, so receivers can check its concrete subclass.
        GameMode_EventManager.TriggerEvent(new AnimatorEvent(animator, stateInfo, layerIndex, TubiEnums.AnimatorEventType.ENTER, this));
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        GameMode_EventManager.TriggerEvent(new AnimatorEvent(animator, stateInfo, layerIndex, TubiEnums.AnimatorEventType.EXIT, this));
        
    }
}

public class AnimationListenerEat : AnimationListenerBase
{
}

public class AnimationListenerIdle : AnimationListenerBase
{
}

public class AnimationListenerStateIn : AnimationListenerBase
{
}
