/*
 * Deactivates the animated object when the animator leaves this state.
 */
using UnityEngine;


public class Sleep_eyesBehaviour : StateMachineBehaviour
{
    
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.gameObject.SetActive(false);
    }
}
