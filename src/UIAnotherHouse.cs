/*
 * Shows a visited friend's house and hands control back to the player's own house on close.
 * FillData fills the header from StateVisitTubi, subscribes to friend-room change events and
 * spawns a VisitedTubi model at the player spawn point for that character's stage. It also wires
 * the four room buttons to ask the HouseController to switch the friend's room. Each change comes
 * back as a ChangeFriendHouseRoomEvent, which disables the selected room's button and records the
 * room. CloseScreen undoes the setup, restores the player's own sleep visuals and deletes the
 * model, so it relies on FillData having run first.
 */
using UnityEngine.UI;
using UnityEngine;
using DB;
using TubiEnums;
using System.Runtime.CompilerServices;
using TMPro;

public class UIAnotherHouse : UIScreenBase
{
	[Header("Header")]
	public Button returnButton;
	public Button visitHouseButton;
	public TextMeshProUGUI softCurrencyText;
	public TextMeshProUGUI levelHouseText;
	public TextMeshProUGUI nameText;
	[Header ("Menu")]
	public Button gamesHallButton;
	public Button kitchenButton;
	public Button bathroomButton;
	public Button bedRoomButton;
	[Header ("VisitedTubi")]
	public GameObject visited_tubi_prefab;
	/// <summary>
	/// Room button currently disabled as the selected one; UpdateButtons re-enables it before
	/// disabling the next.
	/// </summary>
	Button last_button = null;
	GameObject visited_tubi = null;
	RoomType current_room;
	public override void FillData() 
	{
		returnButton.interactable = true;
		levelHouseText.text = LocaleManager.formatNumber(StateVisitTubi.GetCharacter().level);
		nameText.text = StateVisitTubi.player_name;
		softCurrencyText.text = LocaleManager.formatNumber(DAO.game_balance.gb_travel_price.value);

		//REGISTER LISTENERS
		GameMode_EventManager.AddListener<ChangeFriendHouseRoomEvent>(OnFriendRoomChanged);

		//UPDATE HOUSE
		HouseController hc = GameMode_Base.Get().GetModule(typeof(HouseController)) as HouseController;
		// Picks the starting room's button before any change event arrives.
		UpdateButtons(hc.currentRoom);
		current_room = hc.currentRoom;

		//ADD TUBI VISIT TO THE SCENE
		visited_tubi = GameObject.Instantiate (visited_tubi_prefab);
		Ccharacters account_char = StateVisitTubi.GetCharacter ();
		visited_tubi.GetComponent<VisitedTubi> ().CreateNewChar (DAO.youtuber_list.getByid 
			(account_char.youtubers_list_id), (CharStage) account_char.stage, StateVisitTubi.GetDressItems());

		var pos = GameMode_Base.Get ().SpawnerManager.CalculatePlayerSpawnPoint (
			(CharStage)StateVisitTubi.GetCharacter().stage);

		if (pos != null) {
			visited_tubi.transform.SetParent (pos, false);
			visited_tubi.transform.localPosition = Vector3.zero;
			visited_tubi.transform.localRotation = Quaternion.identity;
			visited_tubi.transform.localScale = Vector3.one;
		}

		//ADD LISTENERS BUTTONS
		gamesHallButton.onClick.RemoveAllListeners ();
		kitchenButton.onClick.RemoveAllListeners ();
		bathroomButton.onClick.RemoveAllListeners ();
		bedRoomButton.onClick.RemoveAllListeners ();

		// OnRoomButtonClicked takes an int, so each room is cast, e.g. the kitchen button ends in
		// ChangeFriendRoom(RoomType.Kitchen).
		gamesHallButton.onClick.AddListener (()=>{OnRoomButtonClicked((int) RoomType.Playroom);});
		kitchenButton.onClick.AddListener (()=>{OnRoomButtonClicked((int) RoomType.Kitchen);});
		bathroomButton.onClick.AddListener (()=>{OnRoomButtonClicked((int) RoomType.Bathroom);});
		bedRoomButton.onClick.AddListener (()=>{OnRoomButtonClicked((int) RoomType.Bedroom);});
	}

	public override void ShowData() {}

	public void OnRoomButtonClicked(int room)
	{
		// With no game mode or no HouseController, the click does nothing; button states change
		// only when the change event arrives.
		if (GameMode_Base.Get () == null) {
			return;
		}
        HouseController hc =  GameMode_Base.Get().GetModule(typeof(HouseController)) as HouseController;
		if(hc != null)
			hc.ChangeFriendRoom((RoomType)room);
	}

	void OnFriendRoomChanged(ChangeFriendHouseRoomEvent ev)
	{
		Debug.Log ("**** ROOM CHANGED *****");
		UpdateButtons (ev.roomType);
		// Kept so CloseScreen can switch the player's house to the last room seen. If no change
		// event arrived, it keeps the room set in FillData.
		current_room = ev.roomType;
	}

	/// <summary>
	/// Trace: last_button is kitchen and room is Bedroom, so kitchen is re-enabled, bedroom
	/// disabled and stored. An unmatched room re-enables the old button, stores null and disables
	/// none.
	/// </summary>
	public void UpdateButtons(RoomType room)
	{
		if (last_button) {
			last_button.interactable = true;
		}

		Button new_button = null;
		switch (room) {
		case RoomType.Playroom:
			new_button = gamesHallButton;
			break;
		case RoomType.Kitchen:
			new_button = kitchenButton;
			break;
		case RoomType.Bathroom:
			new_button = bathroomButton;
			break;
		case RoomType.Bedroom:
			new_button = bedRoomButton;
			break;

		default:
			{
				break;
			}
		}
		last_button = new_button;
		if (new_button) {
			new_button.interactable = false;
		}
	}

	public void OnBackButton()
	{
		SoundManager.playSound ("Popup_out", 0);

		Module_Decorations decorationModule = GameMode_Base.Get().GetModule(typeof (Module_Decorations)) as Module_Decorations;
		decorationModule.Restart ();

		CloseScreen ();
	}

	/// <summary>
	/// CloseScreen sends goToIdlePlayerEvent, so goToVisitTubi reaches the player after it, and the
	/// visiting flag is set last.
	/// </summary>
	public void OnVisitButton()
	{
		CloseScreen ();
		GameMode_Base.Get ().Player.ManageEvent (new goToVisitTubi ());
		GameMode_Base.Get ().ActionManager.visiting = true;
	}

	public override void CloseScreen()
	{
		base.CloseScreen ();

		GameMode_Base.Get ().Player.gameObject.SetActive (true);
	
		// Pairs with the AddListener in FillData, so a later FillData registers exactly one
		// handler again.
		GameMode_EventManager.RemoveListener<ChangeFriendHouseRoomEvent>(OnFriendRoomChanged);
		GameMode_Base.Get().Player.ManageEvent(new goToIdlePlayerEvent());

		DAO.character_deco.UpdateBonusXp (DAO.characters.currentChar);

		// Detaches the player so it sits at the scene root again.
		GameMode_Base.Get ().Player.transform.SetParent (null);

		// Switches the player's house to current_room.
		GameMode_EventManager.TriggerEvent(new ChangeHouseRoomEvent(current_room));

		Module_Decorations decorationModule = GameMode_Base.Get().GetModule(typeof (Module_Decorations)) as Module_Decorations;

		GamePropBase beaconsSleep = null;

		if (decorationModule) {
			beaconsSleep = decorationModule.getDecorationAnchor(DecoFamily.sleep_bedroom_wall);
		}

		// Sleeping characters get the zzz effect at the sleep spawn point if one exists, the eye
		// object hidden and the bedroom wall anchor shown; otherwise the anchor is hidden.
		if (DAO.characters.currentChar.sleeping == 1) {
			var pos = GameMode_Base.Get ().SpawnerManager.CalculateSleepSpawnPoint ();

			if (pos != null) {
				GameMode_Base.Get ().Player.charCustom.sleep_zzz.transform.position = pos.position;
			}

			GameMode_Base.Get ().Player.charCustom.sleep_zzz.Play ();
			GameMode_Base.Get ().Player.charCustom.sleep_eye.SetActive (false);

			if(beaconsSleep != null){
				beaconsSleep.gameObject.SetActive(true);
			}
		}else if(beaconsSleep != null){
				beaconsSleep.gameObject.SetActive(false);
		}

		visited_tubi.GetComponent<VisitedTubi> ().DeleteChar ();
	}
}
