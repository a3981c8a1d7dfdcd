using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DB;


/// <summary>
/// Chest screen. It fills the free chest, the league reward chest, the chest box slots and the
/// store chests from the local DB. It is refilled on every SyncroChestEvent while it is open.
/// </summary>
public class UIChestHall : UIScreenBase {

	[Header("Chest Free Panel")]
	[SerializeField] UIChestHallChestFree chestFreePanel;

	[Space(10)]
	[Header("Chest Match Panel")]
	[SerializeField] UIChestHallChestMatch chestMatchPanel;

	[Space(10)]
	[Header("Chest List Panel")]
	[SerializeField] UIChestHallChestBox[] chestBoxList;

	[Space(10)]
	[Header("Publish Panel")]
	[SerializeField] Button publishButton;
	[SerializeField] Image publishImage;
	[SerializeField] Image AlertImage;

	[SerializeField] Button videoAdButton;

	[SerializeField]
	private UIStorePageChestBox[] storeChests;

	public static bool filldata = true;


	public override void ShowData(){
	}

	public override void FillData(){
		// The listener added here is removed in CloseScreen. Without that, a closed screen would
		// keep refilling on every chest sync.
		GameMode_EventManager.AddListener<SyncroChestEvent>(OnChestChange);

		fill();
	}

	public void OnChestChange(SyncroChestEvent e){
		fill();
	}

	public void fill(){
		//UI Fill
		Dictionary<int, Cchest_items> chestsdictionary = DAO.chest_items.fillDictionary();
		List<Cchests> _chestsList = DAO.chests.fillChests(DAO.accounts.userAccount.id);
		bool activeopenclick = false;
		int boxcount = 0;
		for(int i =0; i < _chestsList.Count; i++){//Aqui no se que hacer tecnicamente, nose que arcofres ponemos obligados ni nada, asi que se rellena poniendo
			if(_chestsList[i].type == (int)TubiEnums.ChestType.Free){
				chestFreePanel.fill(_chestsList[i], chestsdictionary[_chestsList[i].type], AlertImage);
			}else if(_chestsList[i].type == (int)TubiEnums.ChestType.Duel){
				chestMatchPanel.fill(_chestsList[i], chestsdictionary[_chestsList[i].type]);
			}else if(_chestsList[i].type >2){
				if(boxcount < chestBoxList.Length){
					chestBoxList[boxcount].fill(_chestsList[i], chestsdictionary[_chestsList[i].type], this);
					if(_chestsList[i].state == (int)TubiEnums.ChestState.ChestOpening)activeopenclick = true;
				}
				boxcount++;
			}else{
				Debug.LogError("Se ve que el c.type no va bien:" + _chestsList[i].type);
			}
		}
		//rellenamos si no ha llenado chestboxcounts
		for (int i = boxcount; i < chestBoxList.Length; i++) {
			chestBoxList[i].fill(null,null, this);
		}
		// Once any box chest is OPENING, tap-to-unlock is hidden on every slot, so only one chest
		// opens at a time.
		if(activeopenclick){
			for (int i = 0; i < chestBoxList.Length; i++)//Hacemos que no se pueda mover mas una vez que se ha metido el tap to unlock.
				chestBoxList[i].hideTapToUnlock();
		}
		//Si estamos en una reactivación de la venta miramos si en ese momento el video esta disponible
		if(!TutorialSectionsManager.showingTutorial){//DE MOMENTO la primera vez lo dejaremos aqui, luego lo pondremos en el estado que comienza el tutorial de los arcofres.
			if(AdVideoManager.isAwardedVideoAvailable("ChestHall"))
				videoAdButton.interactable = true;
			else
				videoAdButton.interactable = false;
		}

		foreach (var chestStore in storeChests)
		{
			var storeItem = DAO.inappstore_items.getByid(chestStore.id);
			chestStore.Init(storeItem);
		}

	}

	System.Collections.IEnumerator startTutorial(){
		yield return new WaitForEndOfFrame();
		TutorialSectionsManager.startTutorial (TubiEnums.TutorialSections.ChestManager, this);
		TutorialSectionsManager.startTutorial (TubiEnums.TutorialSections.ChestManagerReturn, this);
	}

	/// <summary>
	/// Setting filldata to false skips exactly one refill and tutorial start on the next enable. It
	/// is reset to true right after.
	/// </summary>
	void OnEnable(){
		if(filldata){
			fill();
			StartCoroutine(startTutorial());
		}
		filldata = true;

	}

	public override void CloseScreen(){
		Debug.Log("Entrando en UIChestHall.CloseScreen()");

		UIDuelResult.happyReward();

		var stack = GameMode_Base.Get().Player.stateStack;
		// The player state changes only when no level-up is in progress. The player goes back to
		// sleep if a sleep state is on the stack, otherwise to idle.
		if(GameMode_Base.Get().Player.getCurrentStateName() != StateLevelUp.Name)
		{
			if(stack.Contains(StateSleep.Name))
			{
				GameMode_Base.Get().Player.ManageEvent(new StartSleepingPlayerEvent());
			} else {
				GameMode_Base.Get().Player.ManageEvent(new goToIdlePlayerEvent());
			}
		}
		GameMode_EventManager.RemoveListener<SyncroChestEvent>(OnChestChange);
		base.CloseScreen(false);
	}

    public void testbutton(){
        Servertestedarcofre testChestRequest = new Servertestedarcofre();
        testChestRequest.acc = (int)TubiEnums.ServerRequests.testdarcofre;
        GameMode_Base.Get().ActionManager.SendToServer(testChestRequest, DAO.chests.Processdarcofre);
    }

	public void ForceOpenCurrentChest(){
		for(int i = 0; i < chestBoxList.Length; i++){
			if(chestBoxList[i] != null && chestBoxList[i].chest != null && chestBoxList[i].chest.state == (int)(TubiEnums.ChestState.ChestOpening)){
				chestBoxList[i].OnButtonBuyUnlock();
			}
        }
    }

	public void OnButtonChestVideo(){
		if(TutorialManager.GetCurrentTutorial() == TubiEnums.TutorialSteps.Complete && AdVideoManager.isAwardedVideoAvailable("ChestHall")){
			GM.Get().GetGUI(TubiEnums.GUIType.ALERTVIDEOADD).screen.GetComponent<UIAlertVideoAdd>().Init(TubiEnums.videoReward.freechest);
			GM.Get().ShowGUI(TubiEnums.GUIType.ALERTVIDEOADD);
		}
	}

	/// <summary>
	/// Server callback for a chest purchase. Code 0 stores the loot and opens the loot screen over
	/// the store. Any other code is only logged. A failed request or a null response shows the
	/// connection-error alert.
	/// </summary>
	public void ProcessPurchaseChest(string response, bool ok){
		if(ok && response != null){
			ChestPurchaseResponse _purchaseResponse = ServerController.Decode<ChestPurchaseResponse>(response);//Decode de la respuesta a una struct conocida y utilizable
			//Tratamiento acorde a cada codigo
			if(_purchaseResponse.code == (int)TubiEnums.ServerExitCode.Ok){

				CchestsDAO.chestloot _loot = CchestsDAO.reformatChestLoot(_purchaseResponse.loot);
				//Para el Loot en si y guarda en account_cards las cartas en el loot:
				DAO.chests.AddLoot(_loot.hard_amount, ref _loot.soft_amount, ref _loot.materials, _loot.cardsloot ,_purchaseResponse.chesttype ,false);

				GM.Get().GetGUI(TubiEnums.GUIType.CHESTLOOT).screen.GetComponent<UIChestLoot>().assignloot(_loot.hard_amount, _loot.soft_amount, _loot.materials, _loot.cardsloot);//Assigna el loot para luego
				GM.Get().GetGUI(TubiEnums.GUIType.CHESTLOOT).screen.GetComponent<UIChestLoot>().assignMainScreen(GM.Get().GetGUI(TubiEnums.GUIType.STORE).screen.gameObject);
				GM.Get().GetGUI(TubiEnums.GUIType.CHESTLOOT).screen.GetComponent<UIChestLoot>().assignChestType(TubiEnums.ChestType.VideoAdFree);
				GM.Get().ShowGUI(TubiEnums.GUIType.CHESTLOOT);
				GM.Get().DisableGUI(TubiEnums.GUIType.HUD);

			}else{
				Debug.LogError("Error:" + response);
			}
		}else{
			GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"), LocaleManager.getLiteral("_ui_accept"), false, null);
		}
	}

}
