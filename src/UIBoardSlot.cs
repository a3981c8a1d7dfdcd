/*
 * Receives a card dropped onto one of the player's board slots during a duel and, when the turn
 * and elixir allow, seats it there. It reads the static UICardDragHandler.itemBeingDragged set at
 * drag start and moves that card under this slot. It then switches the card from hand dragging to
 * board pressing, reports the slot through UICardFiller.DroppedSlot and charges the elixir.
 * Because the card's parent changes here, the later end-drag handler no longer snaps it back to
 * the hand.
 */
using UnityEngine;

using UnityEngine.EventSystems;
public class UIBoardSlot : MonoBehaviour, IDropHandler {
	
	public CardViewMode slotMode;
	public CardViewDirection slotDir;

	public int slotNum = 0;

	/// <summary>
	/// Cleared when a card is placed here, after which drops on this slot are refused until
	/// setAvaible reopens it.
	/// </summary>
	public bool avaible = true;
	/// <summary>
	/// First child of the slot, or null when the slot is empty; a placed card becomes that child
	/// through SetParent.
	/// </summary>
	public GameObject item{
		get{
			if(transform.childCount > 0){
				return transform.GetChild(0).gameObject;
			}
			return null;
		}
	}
	public void setAvaible(bool b){
		this.avaible = b;
	}
	/// <summary>
	/// The EventSystem sends this to the object under the pointer at release, which can be this
	/// slot because the dragged card stops blocking raycasts while it is dragged. Drops are handled
	/// only in the play state and in the waiting or harryup turn states.
	/// </summary>
	public void OnDrop(PointerEventData eventData){
		Debug.Log("INIT::dropeamos en un slot");
		if(UICardDragHandler.itemBeingDragged == null){
		}else {
			CardGameController cardGameController = GM.Get().GetGUI(TubiEnums.GUIType.CARDSDUEL).screen.GetComponent<CardGameController>();
			if(cardGameController.gamestate == TubiEnums.cardGameState.play){
				if(cardGameController.turnstate == TubiEnums.cardGameTurnState.waiting || cardGameController.turnstate == TubiEnums.cardGameTurnState.harryup){
					if(UICardDragHandler.itemBeingDragged .GetComponent<Canvas>() != null){
						UICardDragHandler.itemBeingDragged.GetComponent<Canvas>().sortingOrder = 1;
					}
					UIDuelViewer uIDuelViewer =GM.Get().GetGUI(TubiEnums.GUIType.CARDSDUEL).screen.GetComponent<UIDuelViewer>();
					uIDuelViewer.cardsManager.UnPlaceAttackMarkersHolders();
					uIDuelViewer.prefabs.disableAllSlotEffects();
					bool enabled = UICardDragHandler.itemBeingDragged.GetComponent<UICardDragHandler>().enabled;
					// A drop is accepted only when the card's hand drag handler is still enabled,
					// the slot is available, the slot faces Normal and enought_elixir approves the
					// card's elixir_cost. Otherwise the drop only plays a sound.
					if(enabled && this.avaible && slotDir == CardViewDirection.Normal && cardGameController.enought_elixir(UICardDragHandler.itemBeingDragged.GetComponent<UICardFiller>().card_level.elixir_cost)){
						
						UICardDragHandler.itemBeingDragged.GetComponent<UICardFiller>().GetComponent<Animator>().SetTrigger("TableroIn");
						SoundManager.StopSound("Duel_cast");
						SoundManager.playSound("duel_summon_card");
						this.avaible = false;
						// An empty slot just takes the card. An occupied one first has its card
						// removed and its aura cleared, with slotNum 0, 1 and 2 mapping to
						// PlayerCard1 to PlayerCard3 and to myCenterAnchors[0] to [2].
						if(this.item == null){
							UICardDragHandler.itemBeingDragged.transform.SetParent(transform);
							UICardDragHandler.itemBeingDragged.transform.localPosition = Vector3.zero;
							UICardDragHandler.itemBeingDragged.GetComponent<UICardFiller>().SetCardMode(slotMode, slotDir, TubiEnums.duelside.own);
							UICardDragHandler.itemBeingDragged.GetComponent<UICardDragHandler>().enabled = false;
							UICardDragHandler.itemBeingDragged.GetComponent<UICardDragHandlerSlot>().enabled = true;
							UICardDragHandler.itemBeingDragged.GetComponent<UICardFiller>().DroppedSlot(slotNum);
							cardGameController.subElixir(UICardDragHandler.itemBeingDragged.GetComponent<UICardFiller>().card.id,UICardDragHandler.itemBeingDragged.GetComponent<UICardFiller>().card_level.elixir_cost);
						}else{
							GameObject Ghost = this.item;
							if(slotNum == 0){
								uIDuelViewer.cardsManager.removeCard(TubiEnums.slotPosition.PlayerCard1);
								uIDuelViewer.prefabs.clearAuras(uIDuelViewer.cardsManager.myCenterAnchors[0]);

							}
							if(slotNum ==1){
								uIDuelViewer.cardsManager.removeCard(TubiEnums.slotPosition.PlayerCard2);
								uIDuelViewer.prefabs.clearAuras(uIDuelViewer.cardsManager.myCenterAnchors[1]);
							}
							if(slotNum == 2){
								uIDuelViewer.cardsManager.removeCard(TubiEnums.slotPosition.PlayerCard3);
								uIDuelViewer.prefabs.clearAuras(uIDuelViewer.cardsManager.myCenterAnchors[2]);
							}
							UICardDragHandler.itemBeingDragged.transform.SetParent(transform);
							UICardDragHandler.itemBeingDragged.transform.localPosition = Vector3.zero;
							UICardDragHandler.itemBeingDragged.GetComponent<UICardFiller>().SetCardMode(slotMode, slotDir,TubiEnums.duelside.own);
							UICardDragHandler.itemBeingDragged.GetComponent<UICardDragHandler>().enabled = false;
							UICardDragHandler.itemBeingDragged.GetComponent<UICardDragHandlerSlot>().enabled = true;
							UICardDragHandler.itemBeingDragged.GetComponent<UICardFiller>().DroppedSlot(slotNum);
							cardGameController.subElixir(UICardDragHandler.itemBeingDragged.GetComponent<UICardFiller>().card.id,UICardDragHandler.itemBeingDragged.GetComponent<UICardFiller>().card_level.elixir_cost);
						}
					}else {
						SoundManager.playSound("duel_new_card");
					}
					// Runs whether the drop was accepted or not, leaving the big card view shown.
					UICardDragHandler.itemBeingDragged.GetComponent<UICardFiller>().smallCard.gameObject.SetActive(false);
					UICardDragHandler.itemBeingDragged.GetComponent<UICardFiller>().bigBottomCard.gameObject.SetActive(true);
				}
			}
		}
	}
}
