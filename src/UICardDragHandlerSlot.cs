/*
 * Shows a card's preview panel while a card on the board is pressed and hides it on release;
 * UIBoardSlot enables this component when it places a card. Presses on a hand card, or on one
 * whose slot is below 0, are ignored. PointerUp stops the pending coroutine, so a quick release
 * keeps the panel from opening later.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

[RequireComponent (typeof (CanvasGroup))]
[RequireComponent (typeof (UICardFiller))]

public class UICardDragHandlerSlot : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {
	bool isDown = false;
	Vector2 ClickDownPosition = Vector2.zero;
	Coroutine corrutine;
	private UICardFiller ui_card;
	public void OnPointerDown(PointerEventData eventData){
		ui_card = gameObject.GetComponent<UICardFiller>();
		if(ui_card && this.enabled && ui_card.side != TubiEnums.duelside.hand && ui_card.slot >= 0){
			isDown = true;
			ClickDownPosition = eventData.position;
			corrutine = StartCoroutine("showPreview", 0.0f);
		}
	}

	public void OnPointerUp(PointerEventData eventData) {
		PointerUp();
	}
	
	public void PointerUp(){
		isDown = false;
		if(ui_card != null && ui_card.side != TubiEnums.duelside.hand){
			UIDuelViewer uIDuelViewer = GM.Get().GetGUI(TubiEnums.GUIType.CARDSDUEL).screen.GetComponent<UIDuelViewer>();
			uIDuelViewer.deactiveCardPanel();
		}
		if(corrutine != null){
			StopCoroutine(corrutine);
		}
	}
	IEnumerator showPreview(float time){
		yield return new WaitForSeconds(time);
		if(isDown && ui_card != null){
			UIDuelViewer uIDuelViewer = GM.Get().GetGUI(TubiEnums.GUIType.CARDSDUEL).screen.GetComponent<UIDuelViewer>();
			uIDuelViewer.activeCardPanel(ui_card);
		}
	}
}
