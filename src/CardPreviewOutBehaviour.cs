/*
 * Animator state behaviour that ends a card preview when its state exits: hand cards hide their
 * big version, the card drops its preview flag, and the controller's previewing flag may be
 * cleared.
 */
using UnityEngine;
using TubiEnums;

public class CardPreviewOutBehaviour : StateMachineBehaviour {


    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {

        if (animator.gameObject.GetComponent<UICardFiller>().side == duelside.hand)
        {
            animator.gameObject.GetComponent<UICardDragHandler>().activeBigCard(false);

        }
        animator.gameObject.GetComponent<UICardDragHandler>().preview = false;
        // The instance check stops a card that finishes late from clearing the flag of a newer
        // preview.
        if (GM.Get().GetGUI(GUIType.CARDSDUEL).screen.GetComponent<CardGameController>().previewcarddrager && GM.Get().GetGUI(GUIType.CARDSDUEL).screen.GetComponent<CardGameController>().previewcarddrager.GetInstanceID() == animator.gameObject.GetComponent<UICardDragHandler>().GetInstanceID())
        {
            GM.Get().GetGUI(GUIType.CARDSDUEL).screen.GetComponent<CardGameController>().previewingcard = false;

        }

    }
}
