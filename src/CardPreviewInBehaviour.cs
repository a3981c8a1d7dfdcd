/*
 * Animator state behaviour for starting a card preview. On entering, it registers this card as the
 * preview in the duel screen's CardGameController, and on leaving, it shows the card's big
 * version.
 */
using UnityEngine;
using TubiEnums;

public class CardPreviewInBehaviour : StateMachineBehaviour {


    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {

        animator.gameObject.GetComponent<UICardDragHandler>().preview = true;
        if(GM.Get().GetGUI(GUIType.CARDSDUEL).screen.GetComponent<CardGameController>().previewingcard)
        {
            // Any card previewed earlier is triggered first, and only then does the controller
            // switch to this card, so one preview is tracked at a time.
            GM.Get().GetGUI(GUIType.CARDSDUEL).screen.GetComponent<CardGameController>().previewcarddrager.trigger(true);

        }
        GM.Get().GetGUI(GUIType.CARDSDUEL).screen.GetComponent<CardGameController>().previewcarddrager = animator.gameObject.GetComponent<UICardDragHandler>();
        GM.Get().GetGUI(GUIType.CARDSDUEL).screen.GetComponent<CardGameController>().previewingcard = true;

    }
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
      
            animator.gameObject.GetComponent<UICardDragHandler>().activeBigCard(true);
    }
}
