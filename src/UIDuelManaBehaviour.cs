using UnityEngine;

/// <summary>
/// Clase que recibe el evento de fin de la animación
/// </summary>
public class UIDuelManaBehaviour : StateMachineBehaviour
{
    // Evento que se ejecuta cuando salimos de la animación
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Hides the object that owns the animator when the state ends; it must be reactivated
        // before it can play again.
        animator.gameObject.SetActive(false);
    }
}
