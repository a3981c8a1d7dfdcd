/*
 * Declares the payload classes that game systems pass to each other as events, in two separate
 * families. Classes under BaseEvent extend EventArgs and inherit its Consummed flag and its shared
 * Empty instance. Classes under GameEvent share only that abstract base's protected constructor,
 * so only a subclass can be built. Each class carries its data as public fields set in its
 * constructor, and many carry no data at all, so the class type is the whole message. No class
 * here dispatches or listens; sending and handling are left to the code that creates and receives
 * the instances.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


#region HouseEvents
/// <summary>
/// The house events below derive from BaseEvent, so each one carries the Consummed flag; most add
/// no fields and differ only by type.
/// </summary>
public class ClickedClosePlayerEvent : BaseEvent{
}

public class StartPettingPlayerEvent : BaseEvent{
	/// <summary>
	/// No constructor sets this, so it stays 0 unless the sender assigns it, for example new
	/// StartPettingPlayerEvent { value = 0.5f }.
	/// </summary>
	public float value;
}

public class IntheKitchenPlayerEvent : BaseEvent{
}

public class ShowModRoomEvent : BaseEvent{

}

public class goToIdlePlayerEvent : BaseEvent{
}

public class ShowStoreEvent : BaseEvent{
	/// <summary>
	/// Each constructor sets storeType and at most one of the two sub-type fields. The other keeps
	/// its default 0, which is a named member of that enum, not Undefined (-1).
	/// </summary>
	public TubiEnums.StoreType storeType;
	public TubiEnums.StoreIAPsType inAppsType;
	public TubiEnums.MarketType marketType;
	
	/// <summary>
	/// Leaves marketType at 0: new ShowStoreEvent(StoreType.InApps, StoreIAPsType.Hard) ends with
	/// marketType Baby, not MarketType.Undefined.
	/// </summary>
	public ShowStoreEvent(TubiEnums.StoreType _storeType, TubiEnums.StoreIAPsType _t){
		storeType = _storeType;
		inAppsType = _t;
	}
	
	/// <summary>
	/// Leaves inAppsType at 0, which is StoreIAPsType.Offers rather than Undefined, so this field
	/// alone does not show which constructor ran.
	/// </summary>
	public ShowStoreEvent(TubiEnums.StoreType _storeType, TubiEnums.MarketType _t){
		storeType = _storeType;
		marketType = _t;
	}
	
	/// <summary>
	/// Both sub-type fields stay 0 here (Offers and Baby). storeType is set explicitly because the
	/// default StoreType value would be InApps (0), not ChestHall (1).
	/// </summary>
	public ShowStoreEvent(){
		storeType = TubiEnums.StoreType.ChestHall;
	}
}

public class ShowInventoryEvent : BaseEvent{
}

public class ShowWardropeEvent : BaseEvent{
}

public class ShowCardManagerEvent : BaseEvent{
}

public class ShowTubiManagerEvent : BaseEvent{
}

public class ShowProfileEvent : BaseEvent{
}

public class GoToEggStageEvent : BaseEvent{
}

public class ShowMapEvent : BaseEvent{
}

public class ShowSocialRankEvent : BaseEvent{
}

public class ShowEloRankEvent : BaseEvent{
}

public class ShowSetupEvent : BaseEvent{
}

public class ShowProactivityEvent : BaseEvent{
}

public class ShowDuelScreenEvent : BaseEvent{
	/// <summary>
	/// Both strings are stored as given; the constructor does no null or empty check.
	/// </summary>
	public string friend_id;
	public string nickname;
	public ShowDuelScreenEvent(string _friend_id, string _nickname){
		friend_id = _friend_id;
		nickname = _nickname;
	}
}

public class ShowSelectorDeckEvent : BaseEvent{
}

public class StartSleepingPlayerEvent : BaseEvent{
}

public class StartShowerPlayerEvent : BaseEvent{
}

public class StartPeePlayerEvent : BaseEvent{
}

public class LevelUpPlayerEvent : BaseEvent{
}

public class goToVisitTubi : BaseEvent{
}

public class CreateTubiEvent : BaseEvent{
	/// <summary>
	/// Stored unchanged, with no range check.
	/// </summary>
	public int house;
	public CreateTubiEvent(int h){
		house = h;
	}
}
#endregion


/// <summary>
/// Basic game inherit event System. All game events should NOT INHERIT BaseEvent.
/// Is not recomded to keep references to external objects for example a Vector3 since it could suffer to be changed afterwards.
/// Use Value types instead.
/// </summary>
public abstract class GameEvent {
	 /// <summary>
	 /// Protected, so GameEvent can only be constructed through a subclass.
	 /// </summary>
	 protected GameEvent(){}
}

#region GenericEvents

/// <summary>
/// Scene loaded event.
/// </summary>
public class SceneLoadedEvent: GameEvent {
	public SceneLoadedEvent() {}
}

/// <summary>
/// State exit event. Called everty time a Animation motor state is exited (this state is about Mini games!)
/// </summary>
public class StateExitEvent: GameEvent{
	/// <summary>
	/// Holds the state object by reference, so a receiver sees that object's current fields, not a
	/// snapshot taken when the event was raised.
	/// </summary>
	public BaseState state;
	public StateExitEvent(BaseState _state){
		state = _state;
	}
}

/// <summary>
/// Generic animator event. Its triggered by StateMachineBehaviours
/// </summary>
public class AnimatorEvent: GameEvent {
	public TubiEnums.AnimatorEventType animatorEventType;
	public Animator animator;
	/// <summary>
	/// AnimatorStateInfo is a struct, so this field is a copy taken at construction. animator and
	/// listenerType are references to live objects.
	/// </summary>
	public AnimatorStateInfo stateInfo;
	/// <summary>
	/// Stored as passed in; it is not checked against the animator's layer count.
	/// </summary>
	public int layerIndex;
	public AnimationListenerBase listenerType;
	public AnimatorEvent(Animator _animator, AnimatorStateInfo _stateInfo, int _layerIndex, TubiEnums.AnimatorEventType _animatorEventType, AnimationListenerBase _animationListenerType) {
		animator = _animator;
		stateInfo = _stateInfo;
		layerIndex = _layerIndex;
		animatorEventType = _animatorEventType;
		listenerType = _animationListenerType;
	}
}

#endregion


/// <summary>
/// State locked event. 
/// When any mini game wants to set a new motor state to be ensured that only the listeners from the game will takecare of change the current state.
/// </summary>
public class StateLockedEvent: GameEvent{
	public StateLockedEvent(){}
}

/// <summary>
/// Updated camera event.
/// </summary>
public class UpdatedCameraEvent: GameEvent{
	public UpdatedCameraEvent(){}
}

public class SendRequestEvent: GameEvent{
	public ServerRequest request;
	/// <summary>
	/// The event only stores the callback; when it is invoked, and with what string and flag, is up
	/// to the code that handles the request. A null callback is accepted.
	/// </summary>
	public Action<string, bool> callback;
	public SendRequestEvent(ServerRequest _request, Action<string, bool> _callback){
		request = _request;
		callback = _callback;
	}
}

public class ProcessActionListEvent: GameEvent{
	public int index;
	/// <summary>
	/// Stored by reference, not copied, so changes made to the list after the event is raised are
	/// visible to receivers. index is not checked against the list's Count.
	/// </summary>
	public List<DuelCardsReceive.GameActions> actionList;
	public ProcessActionListEvent(int _index, List<DuelCardsReceive.GameActions> _actionList){
		index = _index;
		actionList = _actionList;
	}
}

public class DataChangeValuesEvent: GameEvent{
	public GameAction action;
	public DataChangeValuesEvent(GameAction _action){
		action = _action;
	}
}

public class BuyEvent: GameEvent{
	/// <summary>
	/// Both ints are stored unchecked, so zero or negative amounts pass through as given.
	/// </summary>
	public int amount;
	public int itemid;
	
	public BuyEvent(int _amount, int _itemid){
		amount = _amount;
		itemid = _itemid;
	}
}

public class DataLocalSave: GameEvent{
	/// <summary>
	/// Shares the sender's list object, so later additions or removals show through to receivers.
	/// </summary>
	public List<GameAction> actions;
	
	public DataLocalSave(List<GameAction> _actions){
		actions = _actions;
	}
}

public class TutorialClickEvent: GameEvent{
	public TutorialClickEvent(){}
}

public class TutorialClickCardEvent: GameEvent{
	public TutorialClickCardEvent(){}
}

public class TutorialEndTurnClickEvent: GameEvent{
	public TutorialEndTurnClickEvent(){}
}

public class TutorialLeaveCardEvent: GameEvent{
	public TutorialLeaveCardEvent(){}
}

public class TutorialEndOfTurnEvent: GameEvent{
	public TutorialEndOfTurnEvent(){}
}

public class ShowScreenEvent: GameEvent{
	/// <summary>
	/// GUIType.NONE is 0, so a zero value cast to GUIType names no screen.
	/// </summary>
	public TubiEnums.GUIType guiType;

	public ShowScreenEvent(TubiEnums.GUIType _guiType){
		guiType = _guiType;
	}
}

public class DisableScreenEvent: GameEvent{
	public TubiEnums.GUIType guiType;

	public DisableScreenEvent(TubiEnums.GUIType _guiType){
		guiType = _guiType;
	}
}

public class ChangeHouseRoomEvent: GameEvent{
	/// <summary>
	/// RoomType.None is -1 while 0 is Playroom, so a default RoomType value selects the playroom,
	/// not "no room".
	/// </summary>
	public TubiEnums.RoomType roomType;
	
	public ChangeHouseRoomEvent(TubiEnums.RoomType _roomType){
		roomType = _roomType;
	}
}

public class ChangeFriendHouseRoomEvent: GameEvent{
	public TubiEnums.RoomType roomType;

	public ChangeFriendHouseRoomEvent(TubiEnums.RoomType _roomType){
		roomType = _roomType;
	}
}

public class VisitTubi: GameEvent{
	public VisitTubi(){
		
	}
}

public class EquipItemEvent: GameEvent{
	public DB.Cdeco_items item;
	/// <summary>
	/// Paired with the item; the constructor stores both without validation.
	/// </summary>
	public int charid;

	public EquipItemEvent(DB.Cdeco_items _item, int _charid){
		item = _item;
		charid = _charid;
	}
}

public class ToggleBedEvent: GameEvent{
	public ToggleBedEvent(){}
}

public class StartSleepEvent: GameEvent{
	public StartSleepEvent(){}
}

public class StopSleepEvent: GameEvent{
	public StopSleepEvent(){}
}

public class StartUseToilet: GameEvent{
	public StartUseToilet(){}
}

public class StartUseShower: GameEvent{
	public StartUseShower(){}
}

public class GrindPiggyBank: GameEvent{
	public GrindPiggyBank(){}
}

public class VisitChestClicked: GameEvent{
	public VisitChestClicked(){}
}

public class DeckManagerEvent: GameEvent{
	public DeckManagerEvent(){}
}

public class StartDuelEvent: GameEvent{
	public StartDuelEvent(){}	
}

public class UpdateAnimPiggyBank: GameEvent{
	public UpdateAnimPiggyBank(){}
}

public class StartRinse: GameEvent{
	public StartRinse(){}
}

public class CharacterLevelUp: GameEvent{
	public CharacterLevelUp(){
		
	}		
}

public class CharacterXP: GameEvent{
	public bool nextLevel;
	public CharacterXP(bool _nextLevel){
		nextLevel = _nextLevel;
	}
	
}

public class CharacterHunger: GameEvent{
	/// <summary>
	/// The parameterless constructor sets false, the same value the field gets by default. This
	/// holds for all four need events (hunger, happiness, hygiene, fatigue), so both constructors
	/// behave alike when no flag is passed.
	/// </summary>
	public bool forceUpdate;

	public CharacterHunger(bool _forceUpdate){
		forceUpdate = _forceUpdate;
	}

	public CharacterHunger(){
		forceUpdate = false;
	}		
}

public class CharacterHappiness: GameEvent{
	public bool forceUpdate;
	
	public CharacterHappiness(bool _forceUpdate){
		forceUpdate = _forceUpdate;
	}
	
	public CharacterHappiness(){
		forceUpdate = false;
	}		
}

public class CharacterHygiene: GameEvent{
	public bool forceUpdate;
	
	public CharacterHygiene(bool _forceUpdate){
		forceUpdate = _forceUpdate;
	}
	
	public CharacterHygiene(){
		forceUpdate = false;
	}		
}

public class ChangeDuelValues: GameEvent{
	public bool value;

	public ChangeDuelValues(bool _value){
		value = _value;
	}
}

public class CharacterNeedBlock: GameEvent{
	/// <summary>
	/// Float stored as given, with no range check.
	/// </summary>
	public float amount;
	public CharacterNeedBlock(float _amount){
		amount = _amount;
	}
}

public class CharacterFatigue: GameEvent{
	public bool forceUpdate;
	
	public CharacterFatigue(bool _forceUpdate){
		forceUpdate = _forceUpdate;
	}
	
	public CharacterFatigue(){
		forceUpdate = false;
	}		
}

public class TutorialUpdated: GameEvent{
	public TutorialUpdated(){}
}

public class NewBuildingAvailable: GameEvent{
	public NewBuildingAvailable(){}
}

public class SyncroChestEvent: GameEvent{
	public SyncroChestEvent(){
		
	}
}

public class SyncroDeckEvent: GameEvent{
	public SyncroDeckEvent(){}
}

public class ChangeCardGameStateEvent: GameEvent{
    public ChangeCardGameStateEvent(){}
}

public class SyncroInventoryEvent: GameEvent{
	public SyncroInventoryEvent(){}
}

public class InventoryCloseEvent: GameEvent{
	public InventoryCloseEvent(){}
}

public class RewardTimerUpdate: GameEvent{
    public RewardTimerUpdate(){}
}

public class RewardTimerEnable: GameEvent{
	public RewardTimerEnable(){}
}
public class RewardTimerDisable: GameEvent{
	public RewardTimerDisable(){}
}

public class SyncroCharacterEvent: GameEvent{
	public SyncroCharacterEvent(){}
}

public class ChestStateChanged: GameEvent{
	/// <summary>
	/// Held by reference, so later changes to this record show through to receivers.
	/// </summary>
	public DB.Cchests chest;
	public ChestStateChanged(DB.Cchests _chest){
            chest = _chest;
	}
}

public class NewChestReady : GameEvent{
	public bool ready;
	public NewChestReady(bool _ready){
		ready = _ready;
	}
}

public class IAPItemEvent : GameEvent{
	public DB.Cinappstore_items item;
	public IAPItemEvent(DB.Cinappstore_items _item){
		item = _item;
	}
}


public class ChestSelectedPopupEvent : GameEvent{
	public DB.Cchests chest;
	public DB.Cchest_items type;
	/// <summary>
	/// Integer amount carried with the chest and item records, stored as given.
	/// </summary>
	public int hmoney;
	public ChestSelectedPopupEvent(DB.Cchests _chest, DB.Cchest_items _type, int _hmoney){
		chest = _chest;
		type = _type;
		hmoney = _hmoney;
	}
}
