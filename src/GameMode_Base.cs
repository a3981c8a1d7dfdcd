using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Game mode of a scene, spawned from the prefab its World_Info_GameMode names. The managers and
/// modules are components of that prefab (on the root or its children); Init sets the scene up.
/// </summary>
public class GameMode_Base : MonoBehaviour
{
	static GameMode_Base _instance = null;

	/// <summary>
	/// True while a game mode has finished Init and is alive.
	/// </summary>
	public static bool initialized = false;
	public static bool seasonLootReward = false;
	public static int season_chesttype;
	public static int last_elo_season;

	protected PlayerControler m_player;
	protected EventSystem m_EventSystem;

	GameMode_ActionManager m_actionManager;
	GameMode_DataManager m_dataManager;
	GameMode_SpawnerManager m_spawnerManager;
	GameMode_PlayerStatusManager m_playerStatus;
	GameMode_GUIManager m_guiManager;
	GameMode_CameraManager m_cameraManager;
	List<ModuleBase> m_modules;
	List<GamePropBase> m_gameProps = new List<GamePropBase>();
	bool m_gameLoaded = false;

	public static GameMode_Base Get()
	{
		return _instance;
	}

	public GameMode_ActionManager ActionManager { get { return m_actionManager; } }
	public GameMode_DataManager DataManager { get { return m_dataManager; } }
	public GameMode_SpawnerManager SpawnerManager { get { return m_spawnerManager; } }
	public GameMode_PlayerStatusManager PlayerStatus { get { return m_playerStatus; } }
	public GameMode_GUIManager GUIManager { get { return m_guiManager; } }
	public GameMode_CameraManager CameraManager { get { return m_cameraManager; } }
	public PlayerControler Player { get { return m_player; } }
	public EventSystem EventSystem { get { return m_EventSystem; } }
	public List<ModuleBase> Modules { get { return m_modules; } }
	public List<GamePropBase> GameProps { get { return m_gameProps; } }
	/// <summary>
	/// Set once FinishCustomScene has run; stays false when InitializeCustomManagers stops the set-up.
	/// </summary>
	public bool GameLoaded { get { return m_gameLoaded; } }

	protected virtual void Awake()
	{
		_instance = this;
		m_actionManager = GetComponentInChildren<GameMode_ActionManager>(true);
		m_dataManager = GetComponentInChildren<GameMode_DataManager>(true);
		m_spawnerManager = GetComponentInChildren<GameMode_SpawnerManager>(true);
		m_playerStatus = GetComponentInChildren<GameMode_PlayerStatusManager>(true);
		m_guiManager = GetComponentInChildren<GameMode_GUIManager>(true);
		m_cameraManager = GetComponentInChildren<GameMode_CameraManager>(true);
		m_modules = new List<ModuleBase>(GetComponentsInChildren<ModuleBase>(true));
	}

	protected virtual void OnDestroy()
	{
		if (_instance == this)
		{
			_instance = null;
			initialized = false;
		}
	}

	/// <summary>
	/// Data before player status (it reads the balance), spawner before the custom managers (pawn
	/// and event system), GUI before the player's states. A false InitializeCustomManagers stops
	/// here: no modules, scene or GameLoaded, only the loading screens are taken away.
	/// </summary>
	public IEnumerator Init()
	{
		if (DataManager != null)
			yield return StartCoroutine(DataManager.Init());
		if (ActionManager != null)
			yield return StartCoroutine(ActionManager.Init());
		if (PlayerStatus != null)
			yield return StartCoroutine(PlayerStatus.Init());
		if (GUIManager != null)
			yield return StartCoroutine(GUIManager.Init());
		if (SpawnerManager != null)
			yield return StartCoroutine(SpawnerManager.Init());
		InputManager.Init();

		if (!InitializeCustomManagers())
		{
			HideSceneLoading();
			yield break;
		}

		for (int i = 0; i < m_modules.Count; i++)
		{
			yield return StartCoroutine(m_modules[i].Init());
		}
		InitializeCustomScene();
		FinishCustomScene();
		// A season-end chest the log-in reported is offered once, in the house.
		if (seasonLootReward && this is GameMode_House)
		{
			seasonLootReward = false;
			GUIManager.ShowGUI(TubiEnums.GUIType.SEASONREWARD);
			((UISeasonReward)GUIManager.GetGUI(TubiEnums.GUIType.SEASONREWARD).screen).SetReward(season_chesttype, last_elo_season);
		}
		m_gameLoaded = true;
		initialized = true;
	}

	/// <summary>
	/// Leaving the game, to the background or for good: the pets' sleep and needs reminders and the
	/// chests' are scheduled on the device.
	/// </summary>
	void OnApplicationPause(bool paused)
	{
		if (paused && GameLoaded && PlayerStatus != null)
		{
			PlayerStatus.ScheduleSleepNotifications();
			DB.DAO.chests.ScheduleChestNotifications();
		}
	}

	void OnApplicationQuit()
	{
		OnApplicationPause(true);
	}

	public virtual bool InitializeCustomManagers()
	{
		return true;
	}

	public virtual void InitializeCustomScene()
	{
	}

	public virtual void FinishCustomScene()
	{
	}

	/// <summary>
	/// The module of exactly this type, or null.
	/// </summary>
	public ModuleBase GetModule(Type type)
	{
		for (int i = 0; i < m_modules.Count; i++)
		{
			if (m_modules[i] != null && m_modules[i].GetType() == type)
				return m_modules[i];
		}
		return null;
	}

	public void RegisterGameProp(GamePropBase prop)
	{
		if (!m_gameProps.Contains(prop))
			m_gameProps.Add(prop);
	}

	public void UnRegisterGameProp(GamePropBase prop)
	{
		m_gameProps.Remove(prop);
	}

	/// <summary>
	/// Covers the screen before a scene change; the next scene takes it away with HideSceneLoading.
	/// </summary>
	public void ShowSceneLoading()
	{
		Loading.Show();
	}

	/// <summary>
	/// The scene is ready to be seen: the loading overlay goes and the start-up splash, still up
	/// from the splash scene, is driven to the end.
	/// </summary>
	public void HideSceneLoading()
	{
		Loading.Hide();
		UISplashScreen.setPercent(1f);
	}
}
