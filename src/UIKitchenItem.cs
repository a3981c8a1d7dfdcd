/*
 * Drives one food tile in the kitchen carousel. A tap tweens the item image to the character's
 * mouth. A drag is classified as either moving the item or scrolling the carousel, and releasing
 * it over the mouth tries to eat. OnBeginDrag saves the image's position and pivot and swaps
 * colliders so the screen-point raycast in IntheMouth can hit the head; OnEndDrag and
 * OnApplicationPause restore this state. Eating runs through MoveComplete, which calls OnEat to
 * spend stock and apply stat changes, then refreshes the label or rebuilds the carousel. Init must
 * run before any pointer event.
 */
using System.Collections;
using System.Collections.Generic;
using TubiEnums;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIKitchenItem : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerDownHandler, IPointerUpHandler
{
	/// <summary>
	/// Result of classifying a drag: `mover` drags the image, `scroll` forwards events to the
	/// carousel, and `nodecidido` means the pointer has not yet moved far enough to decide.
	/// </summary>
	private enum decision
	{
		mover,
		scroll,
		nodecidido
	}

	/// <summary>
	/// The image that follows the pointer or the tap tween; its RectTransform position and pivot
	/// are saved and restored around each gesture.
	/// </summary>
	[Header("Item Info")]
	[SerializeField]
	private Image itemImage;

	[SerializeField]
	private TextMeshProUGUI ItemText;

	/// <summary>
	/// Shown only for baby_shop food while the current character is at stage 2, the same case in
	/// which OnEat doubles the bladder and hunger changes.
	/// </summary>
	[SerializeField]
	private GameObject babyRewardQuantity;

	private ItemInventory item;

	/// <summary>
	/// Local position and pivot captured when a drag or tap starts, and written back when the
	/// gesture ends or the app pauses mid-drag.
	/// </summary>
	private Vector2 startPosition = default(Vector2);

	private Vector2 pivot = default(Vector2);

	private UnityEngine.UI.Extensions.HorizontalScrollSnap scrollSnap;

	/// <summary>
	/// The carousel's own transition speed, read in Init. MoveComplete may set a huge speed to make
	/// a jump instant, and OnBeginDrag and OnDrag put this value back.
	/// </summary>
	private float transvalue;

	private bool draging = false;

	/// <summary>
	/// Screen position where the current drag began; the 30-pixel threshold in OnDrag is measured
	/// from here.
	/// </summary>
	private Vector2 inicial;

	/// <summary>
	/// True from the start of the tap tween until MoveComplete finishes, so a second tap cannot
	/// start another tween in the meantime.
	/// </summary>
	private bool ismoving = false;

	private UIKitchenItem.decision decidido = UIKitchenItem.decision.nodecidido;

	/// <summary>
	/// Whether the pointer was over the mouth on the previous `mover` event, so the refusal
	/// animation fires once on entry rather than on every frame.
	/// </summary>
	private bool was_in_the_mouth = false;

	/// <summary>
	/// Binds the tile to an inventory entry and its carousel. The label shows TotalStock for this
	/// item id and type.
	/// </summary>
	public void Init(ItemInventory _item, int _screen, UnityEngine.UI.Extensions.HorizontalScrollSnap _scrollSnap)
	{
		item = _item;
		scrollSnap = _scrollSnap;
		ItemText.text = GameMode_Base.Get().DataManager.inventory.TotalStock(item.itemid, item.type).ToString();
		transvalue = scrollSnap.transitionSpeed;
		itemImage.sprite = item.getSprite();
		Debug.Log(Newtonsoft.Json.JsonConvert.SerializeObject(item));
		// An itemid of 0 or less only logs an error and leaves the badge in whatever state it had.
		if (item.itemid > 0)
		{
			if (item.food_item.shop == "baby_shop" && DB.DAO.characters.currentChar.stage == 2)
			{
				babyRewardQuantity.SetActive(true);
			}
			else
			{
				babyRewardQuantity.SetActive(false);
			}
		}
		else
		{
			Debug.LogError("EL INVENTARIO ESTA MAL");
		}
	}

	/// <summary>
	/// If the app pauses mid-drag, this puts the image back and clears the drag state, so the tile
	/// is not left displaced or stuck in a decision when play resumes.
	/// </summary>
	private void OnApplicationPause(bool pauseStatus)
	{
		if (pauseStatus && draging)
		{
			itemImage.gameObject.GetComponent<RectTransform>().localPosition = startPosition;
			itemImage.gameObject.GetComponent<RectTransform>().pivot = pivot;
			draging = false;
			was_in_the_mouth = false;
			decidido = UIKitchenItem.decision.nodecidido;
		}
	}

	/// <summary>
	/// Restores the image first, then checks the release point against the mouth; OnEat still
	/// refuses if the character is not hungry. Scroll drags hand the end event to both the snap
	/// component and its scroll rect, matching the begin events sent from OnDrag. Finally, the
	/// collider swap from OnBeginDrag is reversed.
	/// </summary>
	public void OnEndDrag(PointerEventData eventData)
	{
		itemImage.gameObject.GetComponent<RectTransform>().localPosition = startPosition;
		itemImage.gameObject.GetComponent<RectTransform>().pivot = pivot;
		bool inMouth = IntheMouth(Input.mousePosition, GameMode_Base.Get().Player.charCustom.getCustomPart(TubiEnums.CharPartType.Head).renderer.gameObject.GetComponent<CircleCollider2D>());
		if (inMouth)
		{
			MoveComplete();
		}
		draging = false;
		was_in_the_mouth = false;
		if (decidido == UIKitchenItem.decision.scroll)
		{
			scrollSnap.OnEndDrag(eventData);
			scrollSnap._scroll_rect.OnEndDrag(eventData);
		}
		decidido = UIKitchenItem.decision.nodecidido;
		GameMode_Base.Get().Player.charCustom.getCustomPart(TubiEnums.CharPartType.Head).renderer.gameObject.GetComponent<CircleCollider2D>().enabled = false;
		GameMode_Base.Get().SpawnerManager.Pawn.getCollider().enabled = true;
	}

	public void OnDrag(PointerEventData eventData)
	{
		scrollSnap.transitionSpeed = transvalue;
		switch (decidido)
		{
		case UIKitchenItem.decision.nodecidido:
			// Example: a move of (40, 10) has a length of about 41.2, which is over 30, and 2*10 =
			// 20 <= 40, so it becomes `scroll`. A move of (10, 40) gives 80 > 10, so it becomes
			// `mover`. Horizontal travel must be at least twice the upward rise to count as a
			// scroll.
			if (Vector2.Distance(inicial, eventData.position) > 30f)
			{
				Vector3 delta = eventData.position - inicial;
				delta.x = Mathf.Abs(delta.x);
				if (2f * delta.y <= delta.x)
				{
					Debug.Log("he decidido scroll");
					decidido = UIKitchenItem.decision.scroll;
					// The carousel never received the real begin event, so it is sent now, at the
					// moment scrolling is chosen.
					scrollSnap.OnBeginDrag(eventData);
					scrollSnap._scroll_rect.OnBeginDrag(eventData);
				}
				else
				{
					decidido = UIKitchenItem.decision.mover;
					Debug.Log("he decidido mover");
				}
			}
			break;
		case UIKitchenItem.decision.mover:
			OnD(eventData);
			bool inMouth = IntheMouth(Input.mousePosition, GameMode_Base.Get().Player.charCustom.getCustomPart(TubiEnums.CharPartType.Head).renderer.gameObject.GetComponent<CircleCollider2D>());
			// While the character is hungry and the pointer is over the mouth, nothing happens
			// here: eating waits for the release in OnEndDrag, and was_in_the_mouth is left
			// unchanged.
			if (inMouth && isHungry())
			{
				break;
			}
			// When the character is not hungry, the refusal animation plays only on the event
			// where the pointer first enters the mouth.
			if (!was_in_the_mouth && inMouth)
			{
				UnityEngine.Debug.Log("can eat = " + inMouth + " " + was_in_the_mouth);
				GameMode_Base.Get().Player.anim_manager.NoFood();
			}
			was_in_the_mouth = inMouth;
			break;
		case UIKitchenItem.decision.scroll:
			scrollSnap.OnDrag(eventData);
			scrollSnap._scroll_rect.OnDrag(eventData);
			break;
		}
		// Zeroed on every drag event, whichever branch ran.
		ServerController._instance.currentSessionExpireTime = 0f;
	}

	/// <summary>
	/// The pivot is centred so OnD places the middle of the image under the pointer. The pawn
	/// collider is turned off and the head's CircleCollider2D on, so the raycast in IntheMouth can
	/// reach the mouth.
	/// </summary>
	public void OnBeginDrag(PointerEventData eventData)
	{
		draging = true;
		inicial = eventData.position;
		scrollSnap.transitionSpeed = transvalue;
		startPosition = itemImage.gameObject.GetComponent<RectTransform>().localPosition;
		pivot = itemImage.gameObject.GetComponent<RectTransform>().pivot;
		itemImage.gameObject.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 0.5f);
		was_in_the_mouth = false;
		GameMode_Base.Get().SpawnerManager.Pawn.getCollider().enabled = false;
		GameMode_Base.Get().Player.charCustom.getCustomPart(TubiEnums.CharPartType.Head).renderer.gameObject.GetComponent<CircleCollider2D>().enabled = true;
	}

	/// <summary>
	/// Converts the pointer's screen position to a point on the RectTransform under the pointer (or
	/// on the image's own transform if there is none), then back to world space. This places the
	/// image at the pointer on that rectangle's plane.
	/// </summary>
	protected virtual void OnD(PointerEventData eventData)
	{
		Transform transform = itemImage.gameObject.transform;
		if (eventData.pointerEnter != null && eventData.pointerEnter.transform as RectTransform != null)
		{
			transform = (eventData.pointerEnter.transform as RectTransform);
		}
		Vector2 localPoint;
		RectTransformUtility.ScreenPointToLocalPointInRectangle(transform as RectTransform, eventData.position, eventData.pressEventCamera, out localPoint);
		itemImage.gameObject.transform.position = transform.transform.TransformPoint(localPoint);
	}

	/// <summary>
	/// Converts the screen position to world space with the active camera and casts a zero-length
	/// ray, which acts as a point test. Returns true only when the collider found there is exactly
	/// the mouth collider, so any other collider on top gives false.
	/// </summary>
	private bool IntheMouth(Vector3 mouseposition, Collider2D mouth)
	{
		Vector3 worldPoint = GameMode_Base.Get().CameraManager.ActiveCamera.myCamera.ScreenToWorldPoint(mouseposition);
		Collider2D collider = Physics2D.Raycast(new Vector2(worldPoint.x, worldPoint.y), Vector2.zero, float.PositiveInfinity).collider;
		if (collider == mouth)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Tap-tween target: the head's first RectTransform (inactive ones included) is projected to
	/// viewport space and mapped onto that rect's size, centred on its middle. Example: viewport
	/// (0.5, 0.75) on a 200x400 rect gives (0, 100).
	/// </summary>
	private Vector3 MouthPosition()
	{
		RectTransform headChild = GameMode_Base.Get().Player.charCustom.getCustomPart(TubiEnums.CharPartType.Head).renderer.gameObject.GetComponentInChildren<RectTransform>(true);
		Transform transform = headChild.gameObject.transform;
		Vector2 viewportPoint = GameMode_Base.Get().CameraManager.ActiveCamera.myCamera.WorldToViewportPoint(transform.position);
		RectTransform headRect = GameMode_Base.Get().Player.charCustom.getCustomPart(TubiEnums.CharPartType.Head).renderer.gameObject.GetComponentInChildren<RectTransform>(true);
		return new Vector2(viewportPoint.x * headRect.rect.width - headRect.rect.width * 0.5f, viewportPoint.y * headRect.rect.height - headRect.rect.height * 0.5f);
	}

	private IEnumerator HungryTutorialComplete(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		TutorialManager.HungryTutorialComplete();
		yield break;
	}

	/// <summary>
	/// Returns true only when the character is hungry and one FOOD unit of this item id was
	/// consumed. A failed consume returns false with no stat changes, and a full character gets the
	/// refusal animation instead.
	/// </summary>
	public bool OnEat()
	{
		if (isHungry())
		{
			if (GameMode_Base.Get().DataManager.inventory.ConsumeItem(item.itemid, TubiEnums.Itemtype.FOOD, 1))
			{
				DB.DAO.account_config.incrementConfigEntry(TubiEnums.accountConfigEntries.LastSessionTubiActions);
				DB.DAO.account_config.incrementConfigEntry(TubiEnums.accountConfigEntries.TotalTubiActions);
				Tracker.trackEvent("tubi_action", "eat", item.itemid.ToString());
				GameMode_Base.Get().PlayerStatus.modFatigue(DB.DAO.characters.currentChar, this.item.food_item.modFatigue);
				GameMode_Base.Get().PlayerStatus.modHappiness(DB.DAO.characters.currentChar, this.item.food_item.modHappines);
				GameMode_Base.Get().PlayerStatus.modHygiene(DB.DAO.characters.currentChar, this.item.food_item.modHygiene);
				float modif_bladder = item.food_item.modBladder;
				// Baby_shop food at stage 2 doubles the bladder change, for example 10 becomes 20;
				// the hunger change below follows the same rule.
				if (item.food_item.shop == "baby_shop" && DB.DAO.characters.currentChar.stage == 2)
				{
					modif_bladder *= 2f;
				}
				GameMode_Base.Get().PlayerStatus.modBladder(DB.DAO.characters.currentChar, modif_bladder);
				// During the Hungry tutorial step, hunger is set straight to 100 instead of
				// applying modHungrer, both GUIs are closed, and the server consume call in the
				// other branch is not made.
				if (TutorialManager.GetCurrentTutorial() == TubiEnums.TutorialSteps.Hungry)
				{
					DB.DAO.characters.currentChar.hunger = 100f;
					BaseState currentState = GameMode_Base.Get().Player.getCurrentState();
					if (currentState != null && currentState is StateInTheKitchen)
					{
						TutorialManager.DestroyMano();
					}
					GM.Get().DisableGUI(TubiEnums.GUIType.TUTORIALMESSAGE);
					GM.Get().DisableGUI(TubiEnums.GUIType.KITCHEN);
					IEnumerator coroutine = HungryTutorialComplete(3f);
					// Hosted on PlayerStatus rather than on this component, so the 3-second wait
					// does not depend on this tile's GameObject staying active after the kitchen
					// GUI closes.
					GameMode_Base.Get().PlayerStatus.StartCoroutine(coroutine);
				}
				else
				{
					float modif_hunger = item.food_item.modHungrer;
					if (item.food_item.shop == "baby_shop" && DB.DAO.characters.currentChar.stage == 2)
					{
						modif_hunger *= 2f;
					}
					GameMode_Base.Get().PlayerStatus.modHunger(DB.DAO.characters.currentChar, modif_hunger);
					GameMode_Base.Get().DataManager.inventory.ConsumeItemInServer(TubiEnums.Itemtype.FOOD, item.itemid, 1);
				}
				GameMode_Base.Get().Player.anim_manager.Eat();
				// Uses the same 95 cutoff as isHungry: at 95 the character can still eat, while at
				// 95.5 the full flag is set.
				GameMode_Base.Get().Player.anim_manager.SetIsFullFood((DB.DAO.characters.currentChar.hunger > 95f));
				GameMode_Base.Get().DataManager.force_send_cloudsave = true;
			}
			else
			{
				Debug.Log("no hay suficientes!!!");
				return false;
			}
			return true;
		}
		GameMode_Base.Get().Player.anim_manager.NoFood();
		Debug.Log("Ande Vas!!!, que lo vas a reventar!!");
		return false;
	}

	/// <summary>
	/// Left empty, but implementing IPointerDownHandler is what lets Unity deliver OnPointerUp to
	/// this object.
	/// </summary>
	public void OnPointerDown(PointerEventData eventData)
	{
	}

	/// <summary>
	/// A tap is a press released without a drag while the character's sleeping flag is 0. Position
	/// and pivot are saved before the 0.2 s easeInQuad tween so MoveComplete can put the image
	/// back; MoveStart and MoveComplete set and clear ismoving around the tween.
	/// </summary>
	public void OnPointerUp(PointerEventData eventData)
	{
		if (!draging && DB.DAO.characters.currentChar.sleeping == 0)
		{
			if (isHungry() && !this.ismoving)
			{
				startPosition = itemImage.gameObject.GetComponent<RectTransform>().localPosition;
				pivot = itemImage.gameObject.GetComponent<RectTransform>().pivot;
				LeanTween.move(itemImage.gameObject, new Vector3(MouthPosition().x, MouthPosition().y, 100f), 0.2f).setEase(LeanTweenType.easeInQuad).setOnComplete(new System.Action(MoveComplete)).setOnStart(new System.Action(MoveStart));
			}
			else
			{
				GameMode_Base.Get().Player.anim_manager.NoFood();
				Debug.Log("Ya ha comido suficiente!!!!");
			}
		}
	}

	private void MoveStart()
	{
		ismoving = true;
	}

	/// <summary>
	/// After a successful eat, looks the entry up again by inventoryid. If it is gone, the kitchen
	/// list is rebuilt from FillUniqueItem and the carousel returns to the same page, which appears
	/// instant because of the huge speed. If it remains, the label and the image are reset.
	/// </summary>
	private void MoveComplete()
	{
		if (OnEat())
		{
			PlayerInventory inventory = GameMode_Base.Get().DataManager.inventory;
			ItemInventory remaining = inventory.GetItem(TubiEnums.Itemtype.FOOD, this.item.inventoryid);
			if (remaining == null)
			{
				int currentPage = scrollSnap.CurrentPage;
				scrollSnap.transitionSpeed = 100000f;
				UIKitchen kitchenScreen = (UIKitchen)GM.Get().GetGUI(TubiEnums.GUIType.KITCHEN).screen;
				kitchenScreen.ReFillItems(GameMode_Base.Get().DataManager.inventory.FillUniqueItem(TubiEnums.Itemtype.FOOD));
				scrollSnap.GoToScreen(currentPage);
			}
			else
			{
				ItemText.text = GameMode_Base.Get().DataManager.inventory.TotalStock(item.itemid, item.type).ToString();
				Debug.Log("Aún tenemos este food en la nevera");
				itemImage.gameObject.GetComponent<RectTransform>().localPosition = startPosition;
				itemImage.gameObject.GetComponent<RectTransform>().pivot = pivot;
			}
		}
		ismoving = false;
	}

	/// <summary>
	/// Hungry means hunger at or below 95; at 95.5 or above the character counts as full.
	/// </summary>
	private bool isHungry()
	{
		return GameMode_Base.Get().PlayerStatus.getStatus().hunger <= 95f;
	}
}
