/*
 * Prepares the scene for this game mode: Init reuses the scene's EventSystem or spawns one from a
 * prefab, waits a frame, then spawns the player pawn and waits another frame. The pawn's position
 * comes from CalculatePlayerSpawnPoint, which picks one object tagged SpawnPoint_Player. It also
 * disables the children of every other spawn point and enables the chosen one's children.
 * CalculateSleepSpawnPoint and SpawnProp are separate helpers. Pawn and EventSystem expose the
 * results of Init.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using TypeSafe;
using TubiEnums;

/// <summary>
/// Crea y spawnea prefabs necesarios para este gameMode.
/// </summary>
public class GameMode_SpawnerManager : MonoBehaviour {

    [SerializeField]
    private GameObject m_pawnPrefab;
	
	[SerializeField]
	private GameObject m_eventSystemPrefab;
	
	
    #region privateMembers

	private Transform m_HUD;
	private PlayerControler m_pawn;

	[HideInInspector]
	private EventSystem m_eventSystem;
	private GameObject[] m_playersSpawnPoints;
    private GameObject[] m_sleepSpawnPoints;

    #endregion

    #region public_get

    public PlayerControler Pawn
    {
        get { return m_pawn; }
    }

    public EventSystem EventSystem
    {
        get { return m_eventSystem; }
    }
    #endregion
    #region methods

    /// <summary>
    /// Coroutine: SpawnPlayer runs only when the caller drives it past the first yield, for example
    /// through StartCoroutine. Pawn therefore stays null until the second frame.
    /// </summary>
    public IEnumerator Init()
	{
        EventSystem esys = FindObjectOfType<EventSystem>();
        if (esys == null)
        {
            m_eventSystem = m_eventSystemPrefab.CheckAndSpawn<EventSystem>("Event System prefab");
        }
        else
        {
            m_eventSystem = esys;
        }
        yield return null;
        SpawnPlayer();
        yield return null;
    } 

    private void SpawnPlayer()
	{
		// With no pawn prefab assigned, m_pawn stays null and the Pawn property returns null.
		if(m_pawnPrefab != null)
		{
            m_pawn = m_pawnPrefab.CheckAndSpawn<PlayerControler>("Player Pawn Prefab", CalculatePlayerSpawnPoint(CharStage.Any));
		}
	}

	/// <summary>
	/// Preference order: the first CharacterSpawnPoint whose stage equals preferredStage, else the
	/// first tagged object with no CharacterSpawnPoint, else a random tagged object. Returns null
	/// when nothing carries the tag.
	/// </summary>
	public Transform CalculatePlayerSpawnPoint(CharStage preferredStage) {
		m_playersSpawnPoints = GameObject.FindGameObjectsWithTag ("SpawnPoint_Player");
		Transform customSpawnPoint = null;
		Transform noCustomSpawnPoint = null;

		if (m_playersSpawnPoints.Length > 0) {
			for (int i = 0; i < m_playersSpawnPoints.Length; i++) {
				CharacterSpawnPoint customSP = m_playersSpawnPoints [i].GetComponent<CharacterSpawnPoint>();
				if (customSP != null) {
					if (customSP.stage == preferredStage) {
						customSpawnPoint = m_playersSpawnPoints [i].transform;
						break;
					}
				} else if (noCustomSpawnPoint == null) {
					noCustomSpawnPoint = m_playersSpawnPoints [i].transform;
				}
			}

			if (customSpawnPoint == null) {
				if (noCustomSpawnPoint != null) {
					customSpawnPoint = noCustomSpawnPoint;
				} else {
					// Reached only when every tagged object has a CharacterSpawnPoint and none
					// matches the stage. With 3 such points, Random.Range(0, 3) returns an index
					// from 0 to 2, because the int overload excludes the maximum.
					customSpawnPoint = m_playersSpawnPoints [Random.Range (0, m_playersSpawnPoints.Length)].transform;
				}
			}

			// Every point except the chosen one has its children disabled, so each call leaves
			// only the chosen point's children enabled.
			for (int i = 0; i < m_playersSpawnPoints.Length; i++) {
				if (customSpawnPoint != m_playersSpawnPoints [i].transform) {
					CharacterSpawnPoint noSP = m_playersSpawnPoints[i].GetComponent<CharacterSpawnPoint>();
					if(noSP != null)
					{
						noSP.disableChilds();
					}
				}
			}

			CharacterSpawnPoint spawnPoint = customSpawnPoint.GetComponent<CharacterSpawnPoint>();
			if(spawnPoint != null)
			{
				spawnPoint.enableChilds();
			}
		}
		return customSpawnPoint;
	}

	/// <summary>
	/// Picks uniformly among objects tagged SleepSpawnPoint; returns null when there are none.
	/// </summary>
	public Transform CalculateSleepSpawnPoint() {
        m_sleepSpawnPoints = GameObject.FindGameObjectsWithTag ("SleepSpawnPoint");
        Transform customSleepSpawnPoint = null;

        if (m_sleepSpawnPoints.Length > 0) {
            customSleepSpawnPoint = m_sleepSpawnPoints[Random.Range(0, m_sleepSpawnPoints.Length)].transform;
        }

        return customSleepSpawnPoint;
    }
    public Transform SpawnProp(PrefabResource propPrefab, Transform parentContainer)
    {
        Transform newProp = propPrefab.CheckAndSpawn<Transform>(propPrefab.Name);
        // worldPositionStays false keeps the prop's local values relative to the container, and
        // GoToZero runs after parenting.
        newProp.SetParent(parentContainer, false);
        newProp.GoToZero();
        return newProp;
    }

    #endregion
}
