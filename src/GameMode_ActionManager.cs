/*
 * Queues player actions and sends them to the game server in batches, routes one-off requests
 * through a local response cache, and rewrites the local database from the server's player sync
 * reply. Queued actions flow from SendToServerAsync into AsyncActions, are flushed by
 * SendActionsNow as a single ProcessActionBuffer request, and go back into the queue when the send
 * or its decode fails; storeLastActions and restoreLastActions carry the queue across runs through
 * the database. Awake creates the queue, and Init restores stored actions into it and registers
 * the listeners that OnDestroy removes. Friend duel push notifications become popups or an
 * automatic busy reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DB;

public class GameMode_ActionManager : MonoBehaviour 
{
	/// <summary>
	/// Set in both Awake and Init; Get returns it, so it is null until Awake has run.
	/// </summary>
	public static GameMode_ActionManager _instance = null;//Hago accesible la clase por Get() ya que es un singleton

    /// <summary>
    /// Actions waiting to be sent; each flush copies it into one ProcessActionBuffer request, and
    /// failed batches are appended back to it.
    /// </summary>
    private List<ServerRequest> AsyncActions = null;
    /// <summary>
    /// Copy of the last batch handed to the server, kept so processActionBuffer can put it back
    /// into AsyncActions when the send or its decode fails.
    /// </summary>
    private List<ServerRequest> SendAsyncActions = null;
    
    /// <summary>
    /// Queue length at which RealSendToServerAsync flushes; with the default of 1, every queued
    /// action triggers a send unless the server is still waiting on a reply.
    /// </summary>
    public int MAX_NUM_ACTIONS = 1;
	
    
    /// <summary>
    /// Shortcut to the ServerController singleton; the code reads both this property and
    /// ServerController._instance, which give the same object.
    /// </summary>
    public ServerController ServerInstance {
        get { return ServerController._instance; }
    }
    
    /// <summary>
    /// Ids gathered by AddFriendId for the next reward request; null until StartFriendIds or
    /// AddFriendId runs.
    /// </summary>
    private List<string> friendIds = null; 
    public bool visiting = false;
    
    #region GameMode_Base Manager
    /// <summary>
    /// restoreLastActions runs after _instance is set, and it adds the actions stored in the
    /// database to the list created in Awake.
    /// </summary>
    public IEnumerator Init()
    {
        // The listener lets any code send a request by raising SendRequestEvent instead of holding
        // a reference to this manager.
        GameMode_EventManager.AddListener<SendRequestEvent>(SendMessage);
        _instance = this;
		// Stored actions are appended to AsyncActions and their rows deleted, so they go out with
		// the next flush.
		restoreLastActions();															
        // Both notification paths, one for notifications arriving while running and one for
        // notifications the player opens, end up in Notificationhandleler.
        OneSignalController.Instance.RegisterNotificationReceivedEvent(NotificationReceived);
        OneSignalController.Instance.RegisterHandleNotificationOpenedEvent(HandlerNotificationReceived);
		yield return null;
    }
    #endregion

    /// <summary>
    /// Awake this instance.
    /// </summary>
    void Awake()
    {
        // The queue is created here so SendToServerAsync and SendToServer can use it before Init
        // runs.
        _instance = this;
	    AsyncActions = new List<ServerRequest>(); 
    }
	
	void OnDestroy()
	{
		// Removes the same handlers Init added, so a destroyed manager gets no further requests or
		// notifications.
		GameMode_EventManager.RemoveListener<SendRequestEvent>(SendMessage);
        OneSignalController.Instance.UnRegisterNotificationReceivedEvent(NotificationReceived);
        OneSignalController.Instance.UnRegisterHandleNotificationOpenedEvent(HandlerNotificationReceived);
    }
    
    /// <summary>
    /// Gets the instance of the GameMode_Base Manager.
    /// </summary>
    /// <returns>The get.</returns>
    public static GameMode_ActionManager Get()
    {
        return _instance;
    }
    
    /// <summary>
    /// Handler for SendRequestEvent; forwards the event's request and callback unchanged to
    /// SendToServer.
    /// </summary>
    public void SendMessage(SendRequestEvent e)
    {
        SendToServer(e.request, e.callback);
    }
    
    
    /// <summary>
    /// Sends one request at once, flushing queued actions first; without a session it starts a
    /// login instead and does not send this request, and with a session a still valid cached reply
    /// is handed to the callback in place of a server call.
    /// </summary>
    public void SendToServer(ServerRequest request, Action<string, bool> _callback)
    {
        // A visit request with no session is dropped silently: no login is started for it and the
        // callback is not called.
        if(ServerController._instance.sesid.Equals(String.Empty) && request.acc == (int)TubiEnums.ServerRequests.VisitTubi)
            //el player no esta logado y quiere entrar a visitar:
            return;
        // Any other request with no session, except a login, only starts a login on the fly with
        // the stored nickname; if there is no stored account nothing happens at all.
        if(ServerController._instance.sesid.Equals(String.Empty) && request.acc != (int)TubiEnums.ServerRequests.Login)//si NO ESTAMOS LOGADOS
        {
            if(DAO.accounts != null && DAO.accounts.userAccount != null)
            {
                Debug.Log("el nombre de l acuenta es:"+DAO.accounts.userAccount.nickname);
                ServerController._instance.StartSession(ServerController._instance.processLoginOnTheFly, DAO.accounts.userAccount.nickname, false);
            }
        }
        else//si estamos logados o estamos haciendo un login
        {
            TubiEnums.ServerRequests serverRequest = (TubiEnums.ServerRequests)request.acc;
            // Queued actions go out before the new request so the server gets them first; a login
            // is excluded because it is what creates the session the batch needs.
            if(AsyncActions.Count > 0 && serverRequest != TubiEnums.ServerRequests.Login)
            {
                // SendActionsNow calls back into this method with a ProcessActionBuffer request;
                // by then AsyncActions has been cleared, so this branch does not run again for it.
                SendActionsNow();
            }
                
            // An action batch is always sent: a cached reply would drop its actions.
            if(DAO.servercache == null || serverRequest == TubiEnums.ServerRequests.ProcessActionBuffer)
            {
                ServerInstance.SendMessage(request, _callback);
                return;
            }
            // The cache is looked up by the request's enum name alone, such as BuyItem, so
            // requests of the same kind with different parameters share one entry.
            Cservercache result = DAO.servercache.getBycall(serverRequest.ToString());
            if(result != null)
            {
                // An entry is still valid while its expiry is at or after the local time; the
                // cached text is then passed with ok set to true, as if the server had replied.
                if(result.expiredate >= ServerController.getLocalTime())
                {
                    Debug.Log("Cacheada, no llamamos al server");
                    if(_callback != null)
                        _callback(result.cache, true);
                }
                else
                {
                    // An expired entry leads to a real server call, the same as having no entry.
                    ServerInstance.SendMessage(request, _callback);
                }
            }
            else
            {
                ServerInstance.SendMessage(request, _callback);
            }
        }
    }
    
    /// <summary>
    /// Queues an action instead of sending it: stamps the session id and key, attaches a snapshot
    /// of every character's stats, then lets RealSendToServerAsync decide whether to flush.
    /// </summary>
    public void SendToServerAsync(ServerRequest request)
    {

        request.sesid = ServerInstance.sesid;
        // The key is computed before chardata is attached below.
        request.key = ServerInstance.genCRC(request);
        List<Ccharacters> personajes = DAO.characters.fill();
        List<ServerRequest.characterData> data_sync = new List<ServerRequest.characterData>();
        // Null rows are skipped, and each stat is cast to int, so a fractional value such as 47.9
        // is sent as 47.
        for (int i=0;i<personajes.Count;i++){
            Ccharacters mychar = personajes[i];
            if(mychar != null)
            {
                ServerRequest.characterData cdata = new ServerRequest.characterData();
                cdata.cid = personajes[i].id;
                cdata.h = (int) personajes[i].happiness;
                cdata.u = (int) personajes[i].hunger;
                cdata.y = (int) personajes[i].hygiene;
                cdata.b = (int) personajes[i].bladder;
                cdata.f = (int) personajes[i].fatigue;
                cdata.s = personajes[i].sleeping;
                cdata.xp = (int) personajes[i].xp;
                cdata.w = (int) personajes[i].wellness;
                data_sync.Add(cdata);
            }
        }
        request.chardata=data_sync;
        
        AsyncActions.Add(request);
        RealSendToServerAsync();
    }
    
    /// <summary>
    /// Flushes only when the queue has reached MAX_NUM_ACTIONS and the server is not waiting on a
    /// reply; otherwise the actions wait for the next call here or a flush from SendToServer.
    /// </summary>
    public void RealSendToServerAsync()
    {
        if(AsyncActions.Count >= MAX_NUM_ACTIONS && !ServerController._instance.waitingResponse)
        {
            SendActionsNow();
        }
    }
    
    /// <summary>
    /// The queue is copied twice: once into the request, and once into SendAsyncActions so it can
    /// be restored if the send fails or the reply cannot be decoded. The queue is then cleared,
    /// unless there is no session: SendToServer then only starts a login, and the actions stay
    /// queued for the next flush.
    /// </summary>
    public void SendActionsNow()
    {
        // The batch is itself a request whose _actionbuffer holds copies of all queued actions,
        // sent as one ProcessActionBuffer call that SendToServer never answers from the cache.
        ServerActionBuffer actionbuffer = new ServerActionBuffer();
        actionbuffer.acc = (int)TubiEnums.ServerRequests.ProcessActionBuffer;
        actionbuffer._actionbuffer = new List<ServerRequest>(AsyncActions);
        actionbuffer.sesid = ServerInstance.sesid;
        SendAsyncActions = new List<ServerRequest>(AsyncActions);
        if(!ServerInstance.sesid.Equals(String.Empty))
            AsyncActions.Clear();
        
        // The reply lands in processActionBuffer.
        GameMode_Base.Get().ActionManager.SendToServer(actionbuffer, processActionBuffer);
    }
    /// <summary>
    /// Raises ShowDuelScreenEvent on the player so the duel screen opens against the given friend;
    /// called when a duel is accepted.
    /// </summary>
    public void onStartBattle(string friend_id, string nickname)
    {
        GameMode_Base.Get().Player.ManageEvent(new ShowDuelScreenEvent(friend_id, nickname));
    }
    /// <summary>
    /// When ok is false the SendAsyncActions batch is queued again for the next flush.
    /// </summary>
    private void processActionBuffer(string response, bool ok)
    {
        // Outcomes: ok with an Ok code applies the returned currencies; ok with another code drops
        // the batch; an exception while decoding or applying, or ok false, puts the batch back in
        // the queue.
        if(ok)
        {
            try
            {
                ActionBufferResponse result = ServerController.Decode<ActionBufferResponse>(response);
               if(result.code == (int)TubiEnums.ServerExitCode.Ok)
                {
                    // Negative money or hmoney in the reply leave the stored currencies as they
                    // are.
                    if(result.money >= 0 && result.hmoney >= 0)
                    {
                            DAO.accounts.updateCurrency(result.hmoney,result.money, TubiEnums.CurrencyItemType.syncAccount, "processActionBuffer");
                    }
                    Debug.Log("sincronizacion correcta!");
                }
                else
                {
                    Debug.LogError("Ha ido mal, lanzamos sincronizacion del player. NO restauramos la lista.");
                }
            }
            catch(Exception)
            {
                Debug.LogError("Excepcion, algo ha ido muy muy mal o no tenemos internet:"+response);
                Debug.Log("encolamos las operaciones que no se han podido procesar:"+Newtonsoft.Json.JsonConvert.SerializeObject(SendAsyncActions));
                // A failed decode or an exception here puts the batch back in the queue for the
                // next flush, as a failed send does.
                AsyncActions.AddRange(SendAsyncActions);
            }
            // After any ok reply, a queue longer than the game balance limit shows an alert whose
            // accept button flushes again; with a limit of 20, 21 queued actions bring up the
            // alert and 20 do not.
            if(DAO.game_balance.gb_max_num_actions_allowed.value < AsyncActions.Count)
            {//reseteamos el numero de acciones para poder seguir jugando un rato.
               GM.Get().ShowAlert (LocaleManager.getLiteral("_ui_alert_title_atention"), LocaleManager.getLiteral("_ui_max_num_actions_reached"), LocaleManager.getLiteral("_ui_accept"), true, delegate(bool ok1) {
                    SendActionsNow();
                });
            }
        }
        else
        {
            // The failed batch goes at the end of the queue, after any actions queued since it
            // left.
            AsyncActions.AddRange(SendAsyncActions);
        }
    }

    /// <summary>
    /// Writes each queued action to the action buffer table as JSON, keyed by its acc, so
    /// restoreLastActions can rebuild it on the next start; the in-memory queue is left as it is.
    /// </summary>
    public void storeLastActions()
    {
        if(AsyncActions != null && AsyncActions.Count > 0)
        {
          for(int i=0;i<AsyncActions.Count;i++)
          {    
            string sendData = Newtonsoft.Json.JsonConvert.SerializeObject(AsyncActions[i]);
            DB.Cacction_buffer actionbuffer = new DB.Cacction_buffer();
            actionbuffer.actionid = AsyncActions[i].acc;
            actionbuffer.json = sendData;
            DAO.acction_buffer.save(actionbuffer);
          }
        }
    }
    
    private void restoreLastActions()
    {
        // Each row is decoded into the concrete request type chosen by its action id, since Decode
        // needs the type to build.
        List<Cacction_buffer> buffer = DAO.acction_buffer.fill();
        if(AsyncActions == null)
            AsyncActions = new List<ServerRequest>();
        for(int i=0;i<buffer.Count;i++)
        {
            Debug.Log("DEcode action:"+buffer[i].json);
            // Only five action kinds are rebuilt; a row with any other id, or one whose JSON fails
            // to decode, is skipped without a log.
            switch((TubiEnums.ServerRequests)buffer[i].actionid)
            {
                case TubiEnums.ServerRequests.SendGrind:
                    try{
						AsyncActions.Add(ServerController.Decode<ServerGrindPoint>(buffer[i].json));
                   	}catch{}
                    break;
                case TubiEnums.ServerRequests.BuyItem:
                    try{
						AsyncActions.Add(ServerController.Decode<ServerBuyItem>(buffer[i].json));
                   	}catch{}
                    break;
                case TubiEnums.ServerRequests.SoftCurrency:
                    try{
						AsyncActions.Add(ServerController.Decode<ServerChangeSoft>(buffer[i].json));
                   	}catch{}
                    break;
                case TubiEnums.ServerRequests.Equip:
                    try{
						AsyncActions.Add(ServerController.Decode<ServerEquipItem>(buffer[i].json));
                   	}catch{}
                    break;
                case TubiEnums.ServerRequests.OpenChest:
                    try{
						AsyncActions.Add(ServerController.Decode<ServerOpenchest>(buffer[i].json));
                   	}catch{}
                    break;
            }
            // Every row is deleted once read, whether or not it was queued, so the table is empty
            // after a restore.
            DAO.acction_buffer.Delete(buffer[i]);
        }
    }
    
    /// <summary>
    /// Synchronize player info from server (account, character and chest)
    /// </summary>
    private  void syncAccount(SyncPlayerResponse newobject)
    {
		// Tutorial progress is read from the local account first because the server account saved
		// below replaces it; with no local account both values fall back to 0.
		int step = 0;
        int tutorial = 0;
		if(DAO.accounts.userAccount !=null)
		{
			step = DAO.accounts.userAccount.tutorial_step;
            tutorial = DAO.accounts.userAccount.tutorial_cards;

		}
        	Debug.Log("SINCRONIZANDO Account!!!!!!");		
			Caccounts myaccount = newobject.account;       
			Debug.Log("id:"+newobject.account.id);
			Debug.Log("money:"+newobject.account.money);
			Debug.Log("hmoney:"+newobject.account.hmoney);
			myaccount.tutorial_step = step;            
            myaccount.tutorial_cards = tutorial;
			DAO.accounts.save(myaccount);
			// The account is read back after saving, and the two currency events, built with their
			// no-argument constructors, refresh the real balances with sound.
			DAO.accounts.userAccount=DAO.accounts.getByid(newobject.account.id);
            GameMode_EventManager.TriggerEvent(new ChangeHardValueEvent());
            GameMode_EventManager.TriggerEvent(new ChangeSoftValueEvent());
	   
    }

    private void syncCharacter(SyncPlayerResponse newobject)
    {
       
        Debug.Log("SINCRONIZANDO Character!!!!!!");
        // Likes, dress and deco tables are cleared and rebuilt from the reply; character rows are
        // instead saved over and pruned after the loop.
        DAO.character_likes.clear();
        DAO.character_dress.clear();
        DAO.character_deco.clear();
        List<int> listchars = new List<int>();
        Debug.Log ("Total chars "+ newobject.allcharacters.Count);
        for(int i=0;i < newobject.allcharacters.Count; i++)
        {
            Debug.Log ("Procesando "+newobject.allcharacters[i].character.id + " "+ newobject.allcharacters[i].character.level +" "+
                newobject.allcharacters[i].character.stage + " sleep=" + newobject.allcharacters[i].character.sleeping);
            Ccharacters mychar = newobject.allcharacters[i].character;
            Debug.Log("Procesando2 Youtuber"+mychar.youtubers_list_id);
            Debug.Log("Procesando2b Youtuber"+DAO.youtuber_list.getByid(mychar.youtubers_list_id).name);
            Debug.Log("Procesando2c "+((mychar == null) ? "charnull":"char not null"));
			// The display name comes from the youtuber list entry the character points to.
			mychar.name =DAO.youtuber_list.getByid(mychar.youtubers_list_id).name;
            Debug.Log("Procesando3 ");
			Ccharacters oldchars = DAO.characters.getByid(newobject.allcharacters[i].character.id);
			// cogemos el estado anterior del personaje
			if(oldchars != null)
			{
				// mychar is the same object as allcharacters[i].character, so these copies keep
				// the locally stored happiness, hunger, hygiene, bladder and fatigue in what is
				// saved; the server's values count only for a character not stored yet.
				Debug.Log("respentando antiguos values: comparando:"+newobject.allcharacters[i].character.happiness+ " vs " +oldchars.happiness);
				newobject.allcharacters[i].character.happiness = oldchars.happiness;
				newobject.allcharacters[i].character.hunger = oldchars.hunger;
				newobject.allcharacters[i].character.hygiene = oldchars.hygiene;
				newobject.allcharacters[i].character.bladder = oldchars.bladder;
				newobject.allcharacters[i].character.fatigue =  oldchars.fatigue;
			}
            DAO.characters.save(mychar);
            Debug.Log("Procesando4 ");
            listchars.Add(mychar.id);
            Debug.Log("Procesando5 ");
            if(DAO.characters.currentChar == null)//Si no tenemos ningun personaje actual se lo asignamos. sino despues machacamos el actual
            {  
                DAO.characters.currentChar=DAO.characters.getByid(mychar.id);
            }          
            Debug.Log("-total decos "+newobject.allcharacters[i].character_deco.Count);
            for (int j=0;j<newobject.allcharacters[i].character_deco.Count;j++)
            {
                Ccharacter_deco newdeco = newobject.allcharacters[i].character_deco[j];
                if(newdeco.equiped == 1)//mientras no tenemos activos los mats de muebles estropeamos la vista
                {
                    newdeco.mat1 = 1;
                    newdeco.mat2 = 1;
                    newdeco.mat3 = 1;
                }
                DAO.character_deco.save(newdeco);
            }

            Debug.Log("-total dress "+newobject.allcharacters[i].character_dress.Count);
            for (int j=0;j<newobject.allcharacters[i].character_dress.Count;j++)
            {
                Ccharacter_dress newdress = newobject.allcharacters[i].character_dress[j];
                DAO.character_dress.save(newdress);
            }
        }

        for (int i=0;i<newobject.likes.Count;i++)
        {
            Ccharacter_likes newlikes = newobject.likes[i];
            DAO.character_likes.save(newlikes);
        }

        // Any local character whose id was not in the reply is deleted; local ids 1, 2, 3 and a
        // reply with 1 and 3 remove character 2.
        List<Ccharacters> mychars = DAO.characters.fill();
        foreach (Ccharacters row in mychars)
        {
            if (!listchars.Contains(row.id))
            {
                DAO.characters.Delete(row);
            }
        }
        
        GameMode_EventManager.TriggerEvent(new SyncroCharacterEvent());
    }
    
	//Aqui llegan los decks del player. siempre que se cambian decks o se compran cartas.
    private  void syncCharacter_deck(SyncPlayerResponse newobject)
    {
        Debug.Log("SINCRONIZANDO Decks!!!!!!");
        // Cards and the three decks are handed to their DAOs in one go; how they merge with stored
        // rows is decided by update_cards and update_Decks.
        DAO.account_cards.update_cards(newobject.account_cards);
        DAO.account_deck_cards.update_Decks(newobject.deck_cards.deck1,newobject.deck_cards.deck2,newobject.deck_cards.deck3);
        GameMode_EventManager.TriggerEvent(new SyncroDeckEvent());
    }
    
    /// <summary>
    /// Replaces all stored chests and their loot with the reply's chests, converting each one to
    /// the reward shape InsertReward takes, then raises SyncroChestEvent.
    /// </summary>
    public  void syncChest(SyncPlayerResponse newobject)
    {
        Debug.Log("SINCRONIZANDO Chest!!!!!!");
        DAO.chests.clear();
        DAO.chests_asigned_loot.clear();
        List<SyncPlayerResponse.chest> chests = newobject.chests;
        for(int i=0;i<chests.Count;i++)
        {
            // The raw loot field is reshaped into hard and soft amounts, materials and cards.
            CchestsDAO.chestloot lootdata = CchestsDAO.reformatChestLoot(chests[i].loot);
            GiverRewardResponse reward = new GiverRewardResponse();
            reward.id = chests[i].id;
            reward.chest_cicle_id = chests[i].chest_cicle_id;
            reward.endopentime = chests[i].endopentime;
            reward.level = chests[i].level;
            reward.numvictories = chests[i].numvictories;
            reward.purchasetime = chests[i].purchasetime;
            reward.startopentime = chests[i].startopentime;
            reward.state = chests[i].state;
            reward.timeforopen = chests[i].timeforopen;
            reward.type = chests[i].type;
            reward.loot.hard_amount =lootdata.hard_amount;
            reward.loot.soft_amount = lootdata.soft_amount;
            reward.loot.materials = lootdata.materials;
            reward.loot.cardsloot = lootdata.cardsloot;
            if(reward != null)
            {
                DAO.chests.InsertReward(reward);
            }
        }
        
    	GameMode_EventManager.TriggerEvent(new SyncroChestEvent());
        
    }

    private  void syncInventory(SyncPlayerResponse newobject)
    {
        Debug.Log("SINCRONIZANDO Inventory!!!!!!");		
        // With no data manager or inventory nothing is cleared or added, and no
        // SyncroInventoryEvent is raised.
        if(GameMode_Base.Get().DataManager == null || GameMode_Base.Get().DataManager.inventory == null) return;
        GameMode_Base.Get().DataManager.inventory.clear ();	
        // The food and material tables are emptied here; the loops below only fill the in-memory
        // inventory.
        DAO.account_food_inventory.clear();
        for(int i=0;i < newobject.food_inventory.Count; i++)
        {
			Caccount_food_inventory food = newobject.food_inventory[i];
			// Each stack is added one unit at a time: a food entry with amount 3 makes three
			// addItem calls of quantity 1, and an amount of 0 or less adds nothing.
			for(int j = 0 ; j < food.amount ; j++)
				GameMode_Base.Get().DataManager.inventory.addItem(food.item_id, TubiEnums.Itemtype.FOOD, 1);
        }

        DAO.account_material_inventory.clear();
        for(int i=0;i < newobject.materials_inventory.Count; i++)
        {
            Caccount_material_inventory material = newobject.materials_inventory[i];
			for(int j = 0 ; j < material.amount ; j++)
				GameMode_Base.Get().DataManager.inventory.addItem(material.item_id, TubiEnums.Itemtype.MATERIAL, 1);
        }
        // refresh runs once after all items are added, then listeners are told the inventory
        // changed.
        GameMode_Base.Get().DataManager.inventory.refresh();
        GameMode_EventManager.TriggerEvent(new SyncroInventoryEvent());
    }
    
    /// <summary>
    /// Callback form for a sync request: stops on a failed send, a null decode or a non-Ok code,
    /// and otherwise applies the reply through the overload below.
    /// </summary>
    public  void processSyncPlayerResponse(string response, bool ok)
    {
        Debug.Log("Response = " + response +  " " + ok);
        if(!ok) return;
        
        SyncPlayerResponse valores = ServerController.Decode<SyncPlayerResponse>(response);
        if (valores == null) return;

        if(valores.code != (int)TubiEnums.ServerExitCode.Ok)
        {
            Debug.LogError("ERROR: Unable to sync player");
            return;
        }
        processSyncPlayerResponse(valores);
    }
    
	/// <summary>
	/// Applies only the part named by sync; all runs account, characters, decks, chests and
	/// inventory in that order, and an unlisted value does nothing.
	/// </summary>
	public void processSyncPlayerResponse(SyncPlayerResponse newobject)
	{
		switch((TubiEnums.syncplayer)newobject.sync)
		{
		case  TubiEnums.syncplayer.all:
			syncAccount(newobject);
			syncCharacter(newobject);
			syncCharacter_deck(newobject);
			syncChest(newobject);
			syncInventory(newobject);
			break;
		case  TubiEnums.syncplayer.account:
			syncAccount(newobject);
			break;
		case  TubiEnums.syncplayer.character:
			syncCharacter(newobject);
			break;
		case  TubiEnums.syncplayer.cards:
			syncCharacter_deck(newobject);
			break;
		case  TubiEnums.syncplayer.chest:
			syncChest(newobject);
			break;
		case  TubiEnums.syncplayer.inventory:
			syncInventory(newobject);
			break;
		}
	}

    /// <summary>
    /// Called when the player opens a notification; handled the same as one received while running.
    /// </summary>
    private void HandlerNotificationReceived(Dictionary<string, object> extra_data)
    {
        Notificationhandleler(extra_data);
    }

    /// <summary>
    /// Called for a notification that arrives while the app runs.
    /// </summary>
    private void NotificationReceived(Dictionary<string, object> extra_data)
    {

        Notificationhandleler(extra_data);
    }

    /// <summary>
    /// Collects nickname, operation and user_id from the payload, then, when the card tutorial flag
    /// is 1, shows a duel popup or replies on its own depending on the operation and the player's
    /// current state.
    /// </summary>
    private void Notificationhandleler(Dictionary<string, object> extra_data)
    {
        Debug.LogError("Notification ActionManager");
        if (extra_data != null)
        {
            string nickname=string.Empty, user_id=string.Empty;
            TubiEnums.DuelOperations  operation = TubiEnums.DuelOperations.none;
            foreach (string key in extra_data.Keys)
            {
                Debug.Log("Notification ActionManager KEY="+key+"=>" + extra_data[key]);

                // A private_message action only counts an unread message; if no operation key
                // comes with it, operation stays none and the switch below takes its default case.
                if (key == "action" && extra_data[key].ToString() == "private_message")
                {
                    UIHome.numNewMessages++;
                }
                else
                {
                    switch (key)
                    {
                        case "nickname":
                            nickname = extra_data[key].ToString();
                            break;
                        case "operation":
                            Debug.Log("asignamos la operacion a operation:" + extra_data[key].ToString());
                            // Enum.Parse throws for a name not in DuelOperations, which ends the
                            // handler with that exception.
                            operation = (TubiEnums.DuelOperations)System.Enum.Parse(typeof(TubiEnums.DuelOperations), extra_data[key].ToString());
                            Debug.Log("asignamos la operacion a operation:" + operation.ToString());

                            break;
                        case "user_id":
                            user_id = extra_data[key].ToString();
                            break;
                    }
                }
            }
			BaseState storeState = GameMode_Base.Get().Player.getCurrentState();

            // Duel notifications are handled only when tutorial_cards equals 1; otherwise
            // everything gathered above goes unused.
            if (DAO.accounts.userAccount.tutorial_cards == 1)
            {

                switch (operation)
                {
                    case TubiEnums.DuelOperations.DuelFriend:
                        Debug.Log("presentar la pantalla de que te han pedido duelo.");
                            // The challenge popup is shown only in the kitchen, idle, sleep or
                            // profile states; in any other state the challenge is declined by a
                            // request sent at once, not queued.
                            if(storeState is StateInTheKitchen || storeState is StateIdle || storeState is StateSleep || storeState is StateProfile)
                            {                       
								GM.Get().GetGUI(TubiEnums.GUIType.ALERTDUELFRIEND).screen.GetComponent<UIAlertDuelFriends>().init(TubiEnums.DuelPopup.Retado, nickname, user_id);
                                GM.Get().ShowGUI(TubiEnums.GUIType.ALERTDUELFRIEND);
                                GM.Get().GetGUI(TubiEnums.GUIType.ALERTDUELFRIEND).screen.GetComponent<UIAlertDuelFriends>().showPopUp(TubiEnums.DuelPopup.Retado);
                            }
                            else//estoy ocupado en el duelo o me tapa la alerta
                            {
                                Debug.Log("cancelamos duelo, estoy ocupado!!!!!!!!!!!!!!!!!!!!!!!!!!");
                                ServerDuelFriends friendsrequest = new ServerDuelFriends();
                                friendsrequest.acc = (int)TubiEnums.ServerRequests.DuelFriend;
                                //OPERACION DEL DUELO
                                friendsrequest.operation = 3;
                                friendsrequest.user_id = user_id;
                                GameMode_Base.Get().ActionManager.SendToServer(friendsrequest, GameMode_Base.Get().ActionManager.VoidCallback);
                            }
                        break;
                    case TubiEnums.DuelOperations.CancelDuel:
                            // Outside those four states a cancel is shown only in the card duel
                            // state while the duel screen is not open, closing an open pre-duel
                            // screen first; in any other state it is ignored.
                            if (storeState is StateInTheKitchen || storeState is StateIdle || storeState is StateSleep || storeState is StateProfile)
                            {
                                Debug.Log("presentar la pantalla de duelo cancelado");
                                GM.Get().GetGUI(TubiEnums.GUIType.ALERTDUELFRIEND).screen.GetComponent<UIAlertDuelFriends>().init(TubiEnums.DuelPopup.DueloCancelado, nickname, user_id);
                                GM.Get().ShowGUI(TubiEnums.GUIType.ALERTDUELFRIEND);
                                GM.Get().GetGUI(TubiEnums.GUIType.ALERTDUELFRIEND).screen.GetComponent<UIAlertDuelFriends>().showPopUp(TubiEnums.DuelPopup.DueloCancelado);
                                // WaitAndClose hides the popup again after two seconds.
                                IEnumerator coroutine = WaitAndClose(2.0f);
                                StartCoroutine(coroutine);
                            }
                            else if ((storeState is StateCardsDuel) && !(GM.Get().IsScreenOpen(TubiEnums.GUIType.CARDSDUEL))) 
                            {
                                Debug.LogError("estoy en la sala y el otro ha salido.");
                                TubiEnums.GUIType guiType;
                                GM.Get().GetNearGUI(out guiType);
                                Debug.LogError("estamos en preduelo?  "+guiType);
                                if (guiType == TubiEnums.GUIType.PREDUEL)
                                {
                                    GM.Get().GetGUI(guiType).screen.GetComponent<UIPreDuel>().CloseScreen(true);
                                }
                                GM.Get().GetGUI(TubiEnums.GUIType.ALERTDUELFRIEND).screen.GetComponent<UIAlertDuelFriends>().init(TubiEnums.DuelPopup.DueloCancelado, nickname, user_id);
                                GM.Get().ShowGUI(TubiEnums.GUIType.ALERTDUELFRIEND);
                                GM.Get().GetGUI(TubiEnums.GUIType.ALERTDUELFRIEND).screen.GetComponent<UIAlertDuelFriends>().showPopUp(TubiEnums.DuelPopup.DueloCancelado);
                                IEnumerator coroutine = WaitAndClose(2.0f);
                                StartCoroutine(coroutine);
                            }
                        break;
                    case TubiEnums.DuelOperations.DuelAccepted:
                        Debug.Log("duelo aceptado ir a la sala de preduelos.");
                            // The outgoing challenge popup is hidden, and open profile screens are
                            // closed when the player is in the profile state, before the duel
                            // screen is requested.
                            GM.Get().GetGUI(TubiEnums.GUIType.ALERTDUELFRIEND).screen.GetComponent<UIAlertDuelFriends>().hidePopUp(TubiEnums.DuelPopup.Retando);
                            if(storeState is StateProfile)
                            {
                                GM.Get().DisableGUI(TubiEnums.GUIType.USERPROFILEEXTENDED);
                                GM.Get().DisableGUI(TubiEnums.GUIType.USERPROFILE);
                            }
                            // The opponent is recorded on UIPreDuel, the duel screen is requested,
                            // and the acceptance is tracked as a KPI event.
                            UIPreDuel.setFriend(user_id, nickname);
                            onStartBattle(user_id, nickname);        
                            Tracker.trackEvent("KPI", "CardGame", "DuelAccepted", 1);
                            Debug.Log("Track duel accepted");        
                        break;
                    case TubiEnums.DuelOperations.Ocupado:
                            Debug.Log("presentar la pantalla de duelo cancelado, esoty ocupado");
                            GM.Get().GetGUI(TubiEnums.GUIType.ALERTDUELFRIEND).screen.GetComponent<UIAlertDuelFriends>().init(TubiEnums.DuelPopup.Ocupado, nickname, user_id);
                            GM.Get().ShowGUI(TubiEnums.GUIType.ALERTDUELFRIEND);
                            GM.Get().GetGUI(TubiEnums.GUIType.ALERTDUELFRIEND).screen.GetComponent<UIAlertDuelFriends>().showPopUp(TubiEnums.DuelPopup.Ocupado);
                            // Unlike the other popups, this one is shown whatever the current
                            // state.
                            StartCoroutine(WaitAndClose(2.0f));
                        break;
                    default:
                        Debug.Log("NO ha venido nada default");
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Waits waitTime seconds, then hides the DueloCancelado popup; both the cancel and busy cases
    /// start it.
    /// </summary>
    IEnumerator WaitAndClose(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        Debug.Log("w8 and CLOSE!!!!");
        GM.Get().GetGUI(TubiEnums.GUIType.ALERTDUELFRIEND).screen.GetComponent<UIAlertDuelFriends>().hidePopUp(TubiEnums.DuelPopup.DueloCancelado);

    }


    /// <summary>
    /// Starts an empty id list, discarding any ids gathered so far.
    /// </summary>
    public void StartFriendIds()
    {
        friendIds = new List<string>();
    }

    public void AddFriendId(string fid)
    {
        // The list is created on first use, so ids can be added without calling StartFriendIds.
        if(friendIds == null) StartFriendIds();

        friendIds.Add(fid);
    }

    /// <summary>
    /// Sends one reward request for all gathered ids as a comma-joined list, so 12 and 34 become
    /// "12,34", queued like any other action, then starts a fresh list; with a null list nothing is
    /// sent.
    /// </summary>
    public void SendFriendsRewards()
    {
        if(friendIds != null)
        {
            ServerFriends _serverfriends = new ServerFriends ();
            _serverfriends.acc = (int)TubiEnums.ServerRequests.Friends;
            _serverfriends.operation = "SendReward";
            _serverfriends.user_id = string.Join(",", friendIds.ToArray());
            GameMode_Base.Get().ActionManager.SendToServerAsync(_serverfriends);

            StartFriendIds();
        }
    }

    private void RewardSend(string response, bool code)
    {
    }

    /// <summary>
    /// No-op callback for requests whose reply is not needed, such as the busy reply to a duel
    /// challenge.
    /// </summary>
    public void VoidCallback(string response, bool code)
    {

    }
}
