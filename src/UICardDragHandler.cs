/*
 * Lets the player drag a hand card onto a board slot, or press it to open a preview panel, in the
 * duel's play state and preparation substate. Drag start raises the card's canvases, records its
 * position and parent, and publishes it in the static itemBeingDragged that UIBoardSlot.OnDrop
 * reads. Each drag step moves the card under the pointer, highlights a slot and shows attack
 * markers. Drag end restores sorting and raycasts and snaps an unplaced card back.
 */
using UnityEngine;
using UnityEngine.EventSystems;

using System.Collections;
[RequireComponent (typeof (CanvasGroup))]
[RequireComponent (typeof (UICardFiller))]

public class UICardDragHandler : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler,IPointerClickHandler, IPointerDownHandler, IPointerUpHandler {
	/// <summary>
	/// Shared by all cards: set in OnBeginDrag and cleared in OnEndDrag only while the game is in
	/// the play state.
	/// </summary>
	public static GameObject itemBeingDragged;
	public Vector3 startingPosition;
	private Transform startParent;

	public bool preview = false;
	Vector2 ClickDownPosition = Vector2.zero;
	bool isDown = false;
	Coroutine corrutine;
	/// <summary>
	/// Screen distance the pointer must move from the press point before OnDrag treats the gesture
	/// as a drag.
	/// </summary>
	private const float DISTANCECLICK = 30.0f;
	public Canvas marco;
	public Canvas values;
	/// <summary>
	/// Sorting orders 199 to 201 lift the card, its frame canvas and its value canvas above the
	/// board. Turning off blocksRaycasts lets the slot underneath receive OnDrop.
	/// </summary>
	public void OnBeginDrag(PointerEventData eventData){

		CardGameController cardGameController = GM.Get().GetGUI(TubiEnums.GUIType.CARDSDUEL).screen.GetComponent<CardGameController>();
		if(cardGameController.gamestate == TubiEnums.cardGameState.play){
			if(cardGameController.gamesubstate == TubiEnums.cardGameSubState.preparation){
				if(gameObject.GetComponentInChildren<UICardFiller>().side == TubiEnums.duelside.hand){
					SoundManager.playSound("Duel_cast");
					GetComponent<Canvas>().sortingOrder =199;
					marco.sortingOrder = 200;
					values.sortingOrder = 201;
					itemBeingDragged = gameObject;
					startingPosition = transform.position;
					startParent = transform.parent;
					GetComponent<CanvasGroup>().blocksRaycasts = false;
					activeBigCard(true);
				}
			}
		}

	}

	public void OnDrag(PointerEventData eventData){
		CardGameController cardGameController = GM.Get().GetGUI(TubiEnums.GUIType.CARDSDUEL).screen.GetComponent<CardGameController>();
		if(cardGameController.gamestate == TubiEnums.cardGameState.play){
			if(cardGameController.gamesubstate == TubiEnums.cardGameSubState.preparation){
				if(gameObject.GetComponentInChildren<UICardFiller>().side == TubiEnums.duelside.hand){
					 // Example: a press at (200,300) with the pointer at (220,310) is about 22
					 // away, below 30, so that frame is ignored. At (230,340) the distance is 50
					 // and the drag proceeds. ClickDownPosition is then zero, so later frames
					 // measure from the screen origin.
					 if(Vector2.Distance( ClickDownPosition, eventData.position )>DISTANCECLICK ){
						activeBigCard(true);
						ClickDownPosition = Vector2.zero;
						if(corrutine != null){
							StopCoroutine(corrutine);
						}
						UIDuelViewer uIDuelViewer =GM.Get().GetGUI(TubiEnums.GUIType.CARDSDUEL).screen.GetComponent<UIDuelViewer>();
						uIDuelViewer.deactiveCardPanel();
						// The highlighted slot is the Normal-facing slot under the pointer, else
						// the slot of an own-side card under it, else -1.
						if(eventData.pointerEnter != null){
							UIBoardSlot enterGo = eventData.pointerEnter.GetComponent<UIBoardSlot>();
							if(enterGo != null && enterGo.slotDir == CardViewDirection.Normal){
								int slotNum = enterGo.slotNum;
								uIDuelViewer.prefabs.enableSlotEffect (slotNum);

							}else {
								UICardFiller enterfiller = eventData.pointerEnter.GetComponentInParent<UICardFiller>();
								if(enterfiller != null && enterfiller.side == TubiEnums.duelside.own){
									int slotNum = enterfiller.slot;
									uIDuelViewer.prefabs.enableSlotEffect (slotNum);
								}else {

									uIDuelViewer.prefabs.enableSlotEffect(-1);
								}
							}
						}
						RectTransform RectSlot = uIDuelViewer.cardsManager.playerSlots[0].GetComponent<RectTransform>();
						RectTransform RectSlot2 = uIDuelViewer.cardsManager.playerSlots[1].GetComponent<RectTransform>();
						RectTransform RectSlot3 = uIDuelViewer.cardsManager.playerSlots[2].GetComponent<RectTransform>();
						showMarkers(RectSlot, eventData, TubiEnums.slotPosition.PlayerCard1, uIDuelViewer);
						showMarkers(RectSlot2, eventData, TubiEnums.slotPosition.PlayerCard2, uIDuelViewer);
						showMarkers(RectSlot3, eventData, TubiEnums.slotPosition.PlayerCard3, uIDuelViewer);
						// The pointer is mapped into the hovered rect's local space (or this
						// card's own) and back to world space, so the card follows the pointer on
						// that canvas plane.
						Transform otherParent = this.transform;
						if(eventData.pointerEnter != null && eventData.pointerEnter.transform as RectTransform  != null){
							otherParent = eventData.pointerEnter.transform as RectTransform;
						}
						Vector2 localPoint;
						RectTransformUtility.ScreenPointToLocalPointInRectangle((otherParent as RectTransform), eventData.position, eventData.pressEventCamera, out localPoint );
						this.transform.position = (otherParent).transform.TransformPoint(localPoint);
						// Dragging cancels any open preview. If this card was being previewed, its
						// own preview ends; otherwise the card in previewcarddrager is closed and
						// returns to its small view.
						if(preview==true){
							this.isDown = false;
							
							gameObject.GetComponent<Animator>().Play("anim@DuelViewerCardIdle");
							preview = false;
							cardGameController.previewingcard = false;

						}else if(cardGameController.previewingcard){
							cardGameController.previewcarddrager.gameObject.GetComponent<Animator>().Play("anim@DuelViewerCardIdle");
							cardGameController.previewcarddrager.preview = false;
							cardGameController.previewingcard = false;
							cardGameController.previewcarddrager.activeBigCard(false);

						}
						ServerController._instance.currentSessionExpireTime = 0.0f;
					}
				}
			}
		}

	}

	/// <summary>
	/// Tests whether the pointer lies inside RectSlot, edges included: for a rect starting at x -50
	/// with width 100, local x -50 to 50 passes and 60 fails. If it is inside, this card's attack
	/// markers are placed for position. If it is outside, or the point cannot be mapped, that
	/// slot's markers are removed.
	/// </summary>
	public void showMarkers(RectTransform RectSlot, PointerEventData eventData, TubiEnums.slotPosition position, UIDuelViewer uidv){
		Vector2 localpoint;
		if(RectTransformUtility.ScreenPointToLocalPointInRectangle(RectSlot, eventData.position, eventData.pressEventCamera, out localpoint)){
			if(RectSlot.rect.x <= localpoint.x ){
				if(RectSlot.rect.x + RectSlot.rect.size.x >= localpoint.x ){
					if(RectSlot.rect.y <= localpoint.y ){
						if(RectSlot.rect.y + RectSlot.rect.size.y >= localpoint.y ){
							uidv.cardsManager.PlaceAttackMarkers(this.GetComponent<UICardFiller>().card, position, TubiEnums.duelside.own, true);
							return;
						}
					}
					uidv.cardsManager.UnPlaceAttackMarkersHoldersSlot(position);
					return;
				}
			}
			uidv.cardsManager.UnPlaceAttackMarkersHoldersSlot(position);
		}else{
			uidv.cardsManager.UnPlaceAttackMarkersHoldersSlot(position);
		}

	}

	/// <summary>
	/// Ends any drag when the app pauses; OnEndDrag never reads its argument, so null is accepted.
	/// </summary>
	void OnApplicationPause( bool pauseStatus )
	{
		if(pauseStatus){
			OnEndDrag(null);
		}
	}


	/// <summary>
	/// The EventSystem sends drop before end-drag, so a placement has already happened by the time
	/// this runs. Sorting, markers and slot effects are reset in every state, while raycasts and
	/// itemBeingDragged are reset only in the play state.
	/// </summary>
	public void OnEndDrag(PointerEventData eventData){
		Debug.Log("EndDrag");
		SoundManager.StopSound("Duel_cast");
		GetComponent<Canvas>().sortingOrder = 10;
		marco.sortingOrder = 12;
		values.sortingOrder = 13;
		UIDuelViewer uIDuelViewer =GM.Get().GetGUI(TubiEnums.GUIType.CARDSDUEL).screen.GetComponent<UIDuelViewer>();
		uIDuelViewer.cardsManager.UnPlaceAttackMarkersHolders();
		uIDuelViewer.prefabs.disableAllSlotEffects();
		CardGameController cardGameController = GM.Get().GetGUI(TubiEnums.GUIType.CARDSDUEL).screen.GetComponent<CardGameController>();
		if(cardGameController.gamestate == TubiEnums.cardGameState.play){
			GetComponent<CanvasGroup>().blocksRaycasts = true;
			itemBeingDragged = null;
			// UIBoardSlot switches a placed card to the own side, so only a card still in the hand
			// gets here. It returns to startingPosition only if its parent is unchanged and the
			// turn state is waiting, harryup or None, and it then goes back to the small view.
			if(gameObject.GetComponentInChildren<UICardFiller>().side == TubiEnums.duelside.hand){
				if(transform.parent == startParent){
					if(cardGameController.turnstate == TubiEnums.cardGameTurnState.waiting
						|| cardGameController.turnstate == TubiEnums.cardGameTurnState.harryup
						|| cardGameController.turnstate == TubiEnums.cardGameTurnState.None
					){
						transform.position = startingPosition;
					}
				}
				Debug.Log("activando carta pequeña");
				activeBigCard(false);

			}
		}
	}
	public void OnPointerClick(PointerEventData eventData){
		Debug.Log("Dale!");

	}
	/// <summary>
	/// Only hand cards start the preview timer, here with a zero delay, and each such press raises
	/// a TutorialClickCardEvent.
	/// </summary>
	public void OnPointerDown(PointerEventData eventData){
		if(gameObject.GetComponentInChildren<UICardFiller>().side == TubiEnums.duelside.hand){
			isDown = true;
			ClickDownPosition = eventData.position;
			corrutine = StartCoroutine("showPreview", 0.0f);
			GameMode_EventManager.TriggerEvent(new TutorialClickCardEvent());
		}
	}

	public void OnPointerUp(PointerEventData eventData) {
		PointerUp();
	}

	/// <summary>
	/// While a preview is shown in play and preparation, trigger receives the current preview flag;
	/// otherwise the pending preview coroutine is stopped.
	/// </summary>
	public void PointerUp(){
		isDown = false;
		CardGameController cardGameController = GM.Get().GetGUI(TubiEnums.GUIType.CARDSDUEL).screen.GetComponent<CardGameController>();
		if(cardGameController.previewingcard){
			if(cardGameController.gamestate == TubiEnums.cardGameState.play){
				if(cardGameController.gamesubstate == TubiEnums.cardGameSubState.preparation){
					trigger(preview);
				}
			}
		}else {
			if(corrutine != null){
				StopCoroutine(corrutine);
			}
		}
	}
	/// <summary>
	/// Opens the preview only if, after the delay, the pointer is still down, no preview is shown
	/// and the game is in play and preparation.
	/// </summary>
	IEnumerator showPreview(float time){
		yield return new WaitForSeconds(time);
		CardGameController cardGameController = GM.Get().GetGUI(TubiEnums.GUIType.CARDSDUEL).screen.GetComponent<CardGameController>();
		if(isDown){
			if(!cardGameController.previewingcard){
				if(cardGameController.gamestate == TubiEnums.cardGameState.play){
					if(cardGameController.gamesubstate == TubiEnums.cardGameSubState.preparation){
						trigger(preview);
					}
				}
			}
		}
	}
	/// <summary>
	/// Keeps the small card and the big bottom card mutually exclusive, with true showing the big
	/// one; SetActive runs only when the state differs.
	/// </summary>
	public void activeBigCard(bool b){
		if(GetComponent<UICardFiller>().smallCard.gameObject.activeSelf != !b){
			GetComponent<UICardFiller>().smallCard.gameObject.SetActive(!b);
		}
		if(GetComponent<UICardFiller>().bigBottomCard.gameObject.activeSelf != b){
			GetComponent<UICardFiller>().bigBottomCard.gameObject.SetActive(b);
		}
	}


	/// <summary>
	/// The parameter hides the field of the same name. False plays Prewin, raises sorting to 199 to
	/// 201 and opens the card panel; true plays Prewout, restores 10, 12 and 13 and closes the
	/// panel.
	/// </summary>
	public void trigger(bool preview){
		Debug.Log("********** trigger "+ preview + " " + GetComponent<UICardFiller>().slot);
		if(!preview){
			GetComponent<Animator>().SetTrigger("Prewin");
			GetComponent<Canvas>().sortingOrder =199;
			marco.sortingOrder = 200;
			values.sortingOrder = 201;
			UIDuelViewer uIDuelViewer =GM.Get().GetGUI(TubiEnums.GUIType.CARDSDUEL).screen.GetComponent<UIDuelViewer>();
			Debug.Log("ACTIVANDO PANEL");
			SoundManager.playSound("Popup_in");
			uIDuelViewer.activeCardPanel(GetComponent<UICardFiller>());
		}
		else{
			GetComponent<Animator>().SetTrigger("Prewout");
			GetComponent<Canvas>().sortingOrder = 10;
			marco.sortingOrder = 12;
			values.sortingOrder = 13;
			UIDuelViewer uIDuelViewer =GM.Get().GetGUI(TubiEnums.GUIType.CARDSDUEL).screen.GetComponent<UIDuelViewer>();
			Debug.Log("DESACTIVANDO PANEL");
			SoundManager.playSound("Popup_out");
			uIDuelViewer.deactiveCardPanel();

		}
	}
}
