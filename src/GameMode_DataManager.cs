using System.Collections;
using System.Collections.Generic;
using DB;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// Game-mode manager of the player's data: the inventory, the care actions the states raise, care
/// rewards, local saves and the cloud save sent to the server.
/// </summary>
public class GameMode_DataManager : MonoBehaviour
{
	public PlayerInventory inventory = new PlayerInventory();

	/// <summary>
	/// Set to send a cloud save at the next local store.
	/// </summary>
	public bool force_send_cloudsave = false;

	/// <summary>
	/// Also run again after a cloud save has replaced the local tables.
	/// </summary>
	public IEnumerator Init()
	{
		GameMode_EventManager.AddListener<DataChangeValuesEvent>(OnDataChangeValues);
		inventory.refresh();
		yield return null;
	}

	void OnDestroy()
	{
		GameMode_EventManager.RemoveListener<DataChangeValuesEvent>(OnDataChangeValues);
	}

	void OnApplicationQuit()
	{
		StorePossibleQuit();
	}

	/// <summary>
	/// Applies a care action of the house states to the current pet.
	/// </summary>
	void OnDataChangeValues(DataChangeValuesEvent e)
	{
		GameMode_PlayerStatusManager status = GameMode_Base.Get().PlayerStatus;
		if (status == null || e.action == null || DAO.characters.currentChar == null)
			return;
		switch (e.action.id)
		{
			case TubiEnums.ActionType.ADDHAPPINESS:
				status.pet();
				break;
			case TubiEnums.ActionType.ADDHYGIENE:
				status.clean(e.action.getActionParameterValue(TubiEnums.ParameterId.VALUE));
				break;
			case TubiEnums.ActionType.ADDBLADDER:
				status.pee();
				break;
			case TubiEnums.ActionType.RINSE:
				give_reward(TubiEnums.PlayerRewards.RINSE, DAO.characters.currentChar);
				break;
		}
	}

	public int getBalanceValue(string name)
	{
		Cgame_balance bal = DAO.game_balance.getByid(name);
		return bal != null ? bal.value : 0;
	}

	/// <summary>
	/// Soft coins for a need raised (a finished rinse for hygiene): gb_*_reward coins, at most once
	/// every gb_needs_min_reward seconds per pet and need.
	/// </summary>
	public void give_reward(TubiEnums.PlayerRewards reward, Ccharacters character)
	{
		long now = ServerController._instance.GetTime();
		Cgame_balance amount = null;
		long last = 0;
		switch (reward)
		{
			case TubiEnums.PlayerRewards.HAPPINESS: amount = DAO.game_balance.gb_happiness_reward; last = character.last_happiness_reward; break;
			case TubiEnums.PlayerRewards.HUNGER: amount = DAO.game_balance.gb_hunger_reward; last = character.last_hunger_reward; break;
			case TubiEnums.PlayerRewards.BLADDER: amount = DAO.game_balance.gb_bladder_reward; last = character.last_bladder_reward; break;
			case TubiEnums.PlayerRewards.FATIGUE: amount = DAO.game_balance.gb_fatigue_reward; last = character.last_fatigue_reward; break;
			case TubiEnums.PlayerRewards.RINSE: amount = DAO.game_balance.gb_hygiene_reward; last = character.last_hygiene_reward; break;
		}
		Cgame_balance wait = DAO.game_balance.gb_needs_min_reward;
		if (amount == null || amount.value <= 0 || now - last < (wait != null ? wait.value : 0))
			return;
		switch (reward)
		{
			case TubiEnums.PlayerRewards.HAPPINESS: character.last_happiness_reward = now; break;
			case TubiEnums.PlayerRewards.HUNGER: character.last_hunger_reward = now; break;
			case TubiEnums.PlayerRewards.BLADDER: character.last_bladder_reward = now; break;
			case TubiEnums.PlayerRewards.FATIGUE: character.last_fatigue_reward = now; break;
			case TubiEnums.PlayerRewards.RINSE: character.last_hygiene_reward = now; break;
		}
		DAO.accounts.addSoftCurrency(amount.value, TubiEnums.CurrencyItemType.tubiActions, reward.ToString(), true);
		sendRewardToServer(amount.value, reward.ToString());
	}

	/// <summary>
	/// Reports soft coins already credited locally; queued with the other actions.
	/// </summary>
	public void sendRewardToServer(int amount, string source)
	{
		Debug.Log("soft reward " + source + ": " + amount);
		ServerChangeSoft msg = new ServerChangeSoft();
		msg.acc = (int)TubiEnums.ServerRequests.SoftCurrency;
		msg.amount = amount;
		GameMode_Base.Get().ActionManager.SendToServerAsync(msg);
	}

	/// <summary>
	/// Text of the time left in the current season.
	/// </summary>
	public string getSeasonRemainingTime()
	{
		long left = ServerController._instance.season.end_time - ServerController._instance.GetTime();
		return LocaleManager.formatTimeLeft((left < 0 ? 0 : left) / 86400f);
	}

	/// <summary>
	/// Saves the tables, and in the house the time they are current at, which the next house load
	/// counts offline time from. Sends the cloud save when one is due.
	/// </summary>
	public void LocalStore()
	{
		GameMode_Base mode = GameMode_Base.Get();
		if (mode is GameMode_House && mode.GameLoaded && ServerController._instance != null)
			ServerController._instance.saveLastTime();
		DAO.saveGame();
		if (force_send_cloudsave)
		{
			force_send_cloudsave = false;
			sendCloudSave(0);
		}
	}

	/// <summary>
	/// Before leaving the scene or the app: a cloud save (sending it flushes the queued actions),
	/// the actions still unsent to the action buffer (the next game mode's ActionManager restores
	/// them), then a local store.
	/// </summary>
	public void StorePossibleQuit()
	{
		force_send_cloudsave = false;
		sendCloudSave(1);
		GameMode_Base mode = GameMode_Base.Get();
		if (mode != null && mode.ActionManager != null)
		{
			DAO.acction_buffer.clear();
			mode.ActionManager.storeLastActions();
		}
		LocalStore();
	}

	public static void forceCloudSave()
	{
		GameMode_Base.Get().DataManager.sendCloudSave(0);
	}

	void sendCloudSave(int is_quit)
	{
		GameMode_Base mode = GameMode_Base.Get();
		// Without a session the request would only start a login, so none is sent.
		if (mode == null || mode.ActionManager == null || DAO.accounts.userAccount == null || ServerController._instance == null || string.IsNullOrEmpty(ServerController._instance.sesid))
			return;
		ServerUploadSaveGame save = new ServerUploadSaveGame();
		save.acc = (int)TubiEnums.ServerRequests.UploadSaveData;
		save.setSaveData(DAO.CompressSaveGame());
		List<ServerUploadSaveGame.mindata> chars = new List<ServerUploadSaveGame.mindata>();
		foreach (Ccharacters c in DAO.characters.fill())
		{
			ServerUploadSaveGame.mindata m = new ServerUploadSaveGame.mindata();
			m.characterid = c.id;
			m.xp = c.xp;
			m.level = c.level;
			m.stage = c.stage;
			m.happiness = c.happiness;
			m.hunger = c.hunger;
			m.hygiene = c.hygiene;
			m.bladder = c.bladder;
			m.fatigue = c.fatigue;
			m.sleeping = c.sleeping;
			chars.Add(m);
		}
		save.characters = JsonConvert.SerializeObject(chars);
		save.is_quit = is_quit;
		mode.ActionManager.SendToServer(save, processCloudSave);
	}

	void processCloudSave(string response, bool ok)
	{
		if (!ok || string.IsNullOrEmpty(response) || ServerController.Decode<ServerReceiveDataBase>(response).code != (int)TubiEnums.ServerExitCode.Ok)
			Debug.LogError("cloud save not stored: " + response);
	}
}
