/*
 * Bootstraps a scene from Awake through a coroutine. It loads the cosmetic scene, then each
 * additive scene in array order, skipping empty names and waiting for each load to finish. It then
 * spawns the game mode prefab, waits for its Init coroutine and raises a SceneLoadedEvent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class World_Info_GameMode : MonoBehaviour {

    [Header("Game mode Prefab")]
    public GameObject m_gameModePrefab;

    [Header("Cosmetic & Lighting Scene")]
    public SceneField cosmeticScene;

    [Header("Additive Scenes")]
    public SceneField[] additiveScenes;

    GameMode_Base m_gameModeBase;

    public GameMode_Base GameModeBase { get { return m_gameModeBase; } }

    void Awake()
    {
        StartCoroutine( InitLoading() );
    }
    IEnumerator InitLoading()
    {
        //Load the Cosmetic scene
        if(!string.IsNullOrEmpty(cosmeticScene.SceneName)){
            var asyncOp = SceneLoader.LoadSceneAdditive(cosmeticScene.SceneName);

            yield return asyncOp;
            Scene sc = SceneManager.GetSceneByName(cosmeticScene.SceneName);
            // One extra wait for the end of the frame after the cosmetic scene loads, before any
            // additive scene starts.
            yield return new WaitForEndOfFrame();
        }
        //Load the rest of the additive scenes
        if (additiveScenes != null && additiveScenes.Length > 0){
            foreach (SceneField sceneAdd in additiveScenes) {
                if (!string.IsNullOrEmpty(sceneAdd.SceneName)){
                    var asyncOp = SceneLoader.LoadSceneAdditive(sceneAdd.SceneName);
                    yield return asyncOp;
                }
            }
        }

        // Create the Game Mode object
        m_gameModeBase = m_gameModePrefab.CheckAndSpawn<GameMode_Base>(m_gameModePrefab.ToString());

        yield return StartCoroutine( m_gameModeBase.Init() );

        // Finished the GameMode_Base Initialization.
        GameMode_EventManager.TriggerEvent(new SceneLoadedEvent());
    }
}
