using UnityEngine;

/// <summary>
/// Clase que recibe el evento de fin de la animación
/// </summary>
public class UIDuelIntroBehaviour : StateMachineBehaviour
{
    // Evento que se ejecuta cuando salimos de la animación
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex){}
    /// <summary>
    /// Removes the intro screen when its animator state is left, so the screen's lifetime follows
    /// the animation.
    /// </summary>
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        GM.Get().DisableGUI(TubiEnums.GUIType.CARDSDUELINTRO);
    }
}
