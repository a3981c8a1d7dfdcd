using UnityEngine;
using System.Collections;
using TypeSafe;
using DB;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class HouseController : ModuleBase{


	/// <summary>
	/// The rooms array is indexed by the RoomType value cast to int, so its order must follow the
	/// enum.
	/// </summary>
	public GameObject [] rooms;
	public Animator wc_courtain;
	public TubiEnums.RoomType currentRoom = TubiEnums.RoomType.None;
    #region IInitable implementation

    public override System.Collections.IEnumerator Init()
    {

        DAO.character_deco.fixDecoCharacter(DAO.characters.currentChar.id);
		
        GameMode_EventManager.AddListener<CharacterLevelUp> (OnCharacterLevelUp);
		GM.Get ().ShowGUI (TubiEnums.GUIType.HOME);

        // The curtain starts hidden and is only used for the wc animation.
        wc_courtain.gameObject.SetActive(false);    //para animacion wc

        yield return null;
    }
	#endregion

	private void OnCharacterLevelUp(CharacterLevelUp ev)
	{
		// Characters at stage 1 do not send the player level-up event.
		if (DAO.characters.currentChar.stage != 1) {
			GameMode_Base.Get ().Player.ManageEvent (new LevelUpPlayerEvent ());
		}
	}

	private void SetRoomVisible(TubiEnums.RoomType _room)
	{

		// Exactly one room stays active; a RoomType whose int is outside the array leaves all
		// rooms hidden.
		currentRoom = _room;
        for (int i = 0; i < rooms.Length;++i){
            
            rooms[i].SetActive( (int) currentRoom == i);
        }

		if (currentRoom == TubiEnums.RoomType.Shower) {
			// The shower uses a closer camera, 9.5 against 11.5 in every other room.
			GameMode_Base.Get().CameraManager.ActiveCamera.myCamera.orthographicSize = 9.5f;
		} else {
			GameMode_Base.Get().CameraManager.ActiveCamera.myCamera.orthographicSize = 11.5f;
		}
	}

    //codigo de cambio de habitacion FRIENDS
    public void ChangeFriendRoom (TubiEnums.RoomType roomType){
        Debug.Log("+++++++++++++++ ChangeRoom 1");
        Debug.Log("+++++++++++++++ room " + roomType);

        if (roomType == currentRoom) {
			return;
        }

        SetRoomVisible(roomType);

        //avisar que se ejecuta el cambio para que todos los interesados hagan lo que deban
        GameMode_EventManager.TriggerEvent (new ChangeFriendHouseRoomEvent (currentRoom));

        //elección de deco a colocar dependiendo de la habitación:
        ((GameMode_Base.Get ().GetModule (typeof(Module_Decorations))) as Module_Decorations).PlaceNewObjects (roomType);

        Module_Decorations decoModule = (GameMode_Base.Get ().GetModule (typeof(Module_Decorations))) as Module_Decorations;
    }

    //codigo de cambio de habitacion
    public void ChangeRoom (TubiEnums.RoomType roomType){
        Debug.Log("+++++++++++++++ ChangeRoom 1");
        Debug.Log("+++++++++++++++ room " + roomType);

        if (roomType == currentRoom) {
			return;
        }

		// Bubbles and face dirt are refreshed only for an awake character that is not waiting to
		// level up.
		if (DAO.characters.currentChar.sleeping==0 && !DAO.characters.nextlevel) {
			GameMode_Base.Get().Player.charCustom.CleanAllBubbles();

			DAO.characters.setCurrentChar(DAO.characters.currentChar.id);
			if(DAO.characters.currentChar != null){
				GameMode_Base.Get().PlayerStatus.FixFaceDirtLayers();
			}
		}
        SetRoomVisible(roomType);

        //PONER AVATAR EN SU SITIO
		if(DAO.characters.currentChar != null)
        {
			//configurar deco
			DAO.character_deco.UpdateBonusXp(DAO.characters.currentChar);

			// The player is unparented before the room-change event, so listeners can attach it in
			// the new room.
			GameMode_Base.Get ().Player.transform.SetParent (null);

			//avisar que se ejecuta el cambio para que todos los interesados hagan lo que deban
			GameMode_EventManager.TriggerEvent (new ChangeHouseRoomEvent (currentRoom));

			((GameMode_Base.Get ().GetModule (typeof(Module_Decorations))) as Module_Decorations).PlaceNewObjects (roomType);

			Module_Decorations decoModule = (GameMode_Base.Get ().GetModule (typeof(Module_Decorations))) as Module_Decorations;

			GamePropBase sleepAnchor = null;
			if (decoModule) {
				sleepAnchor = decoModule.getDecorationAnchor (TubiEnums.DecoFamily.sleep_bedroom_wall);
			}

			// A sleeping character shows the zzz effect at the sleep spawn point and shows the
			// bedroom sleep anchor; otherwise the anchor is hidden.
			if(DAO.characters.currentChar.sleeping == 1) {
				Transform currentSpawnSleepPoint = GameMode_Base.Get ().SpawnerManager.CalculateSleepSpawnPoint();
				if (currentSpawnSleepPoint != null)
				{
					//indicador de zzz
					GameMode_Base.Get ().Player.charCustom.sleep_zzz.transform.position = currentSpawnSleepPoint.position;
				}
				GameMode_Base.Get ().Player.charCustom.sleep_zzz.Play ();
				GameMode_Base.Get ().Player.charCustom.sleep_eye.SetActive (false);
				if (sleepAnchor != null) {
					sleepAnchor.gameObject.SetActive (true);
				}
			} else if (sleepAnchor != null) {
				sleepAnchor.gameObject.SetActive (false);
			}
        }
    }
		


	/// <summary>
	/// The spinner stays on across several frames; with the same character and no cloud save, it
	/// only waits and then hides.
	/// </summary>
	IEnumerator ChangeCharacterCorroutine(DB.Ccharacters character, bool cloudsave)
	{
		//Esperamos 3 ciclos. Esto es para que ya se hayan destruido los personajes
		Loading.Show ();

		yield return null;
		yield return null;
		yield return null;


		Debug.Log("new character CHANGE " + character.id);
		Debug.Log("DAO.characters.currentChar CHANGE " + DAO.characters.currentChar.id);


		// cloudsave forces a full reload even when the character is the same one.
		if (character.id != DAO.characters.currentChar.id || cloudsave)
		{	
			yield return null;

			Debug.Log("changing character");

			//cargamos los datos del personaje al modelo
			DAO.characters.setCurrentChar(character.id);

			//Aplicamos la deco al personaje
			DAO.character_deco.fixDecoCharacter(character.id);
			yield return null;

			Debug.Log("SLEEP: " +DAO.characters.currentChar.sleeping+" currentChar id "+DAO.characters.currentChar.id  + " currentChar name "+DAO.characters.currentChar.name );  

			//si el personaje sobre el que pasamos no está durmiendo lo ponemos en idle. 
			//NO conviene despertarlo porque puede que señás x y lo despierten antes de que pase el tiempo.
			if(DAO.characters.currentChar.sleeping == 0) {
				GameMode_Base.Get ().Player.ManageEvent (new goToIdlePlayerEvent ());
			}

			yield return null;

			//borramos la decoración de la habitación
			((GameMode_Base.Get ().GetModule (typeof(Module_Decorations))) as Module_Decorations).Restart ();

			yield return null;
			//pasamos a la habitación. Para el evento de change room id personaje mirar CharacterCustom
			if(DAO.characters.currentChar.stage == 1){
				ChangeRoom(TubiEnums.RoomType.LevelUp);
			}else{
				ChangeRoom(TubiEnums.RoomType.Playroom);
			}

			yield return null;

			//ponemos el avatar en su sitio
			Debug.Log ("El player " + character.id + " esta durmiendo?: " + DAO.characters.currentChar.sleeping);
			if (DAO.characters.currentChar.sleeping == 1) {
				GameMode_Base.Get ().Player.ManageEvent (new StartSleepingPlayerEvent ());
			} else {
				GameMode_Base.Get ().Player.ManageEvent (new goToIdlePlayerEvent ());
			}

			yield return null;

			// esto es para corregir los valores de los menus
			UITubiInfo uiTubiInfo = GM.Get().GetGUI(TubiEnums.GUIType.TUBIINFO).screen.GetComponent<UITubiInfo>();

			uiTubiInfo.FillData();
			GM.Get().GetGUI(TubiEnums.GUIType.HOME).screen.GetComponent<UIHome>().updateMaterialsDressButtons();

			// Passing true to each need event makes listeners refresh them for the new character.
			GameMode_EventManager.TriggerEvent (new CharacterHappiness(true));
			GameMode_EventManager.TriggerEvent (new CharacterHunger(true));
			GameMode_EventManager.TriggerEvent (new CharacterHygiene(true));
			GameMode_EventManager.TriggerEvent (new CharacterFatigue(true));
		}

		Loading.Hide ();

	}
	

	public void ChangeCharacter(Ccharacters character, bool cloudsave)
	{
		StartCoroutine (ChangeCharacterCorroutine (character, cloudsave));
	}

	void OnDisable()
	{
		if (GM.Get () != null) 
		{
			GM.Get ().DisableGUI (TubiEnums.GUIType.HOME);
		}
	}

	void OnEnable()
	{
		if (GameMode_Base.Get () != null && GameMode_Base.Get ().Player != null && GameMode_Base.Get ().Player.charCustom != null) 
		{
			GameMode_Base.Get ().Player.charCustom.SetAnimationLayers ();
		}
	}
}
