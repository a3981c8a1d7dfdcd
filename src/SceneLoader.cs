/*
 * Scene helpers. SceneField serializes a scene reference as an asset, an ID and a name, with
 * read-only getters. SceneLoader loads a TypeSafe scene and remembers it, so that
 * LoadSceneDescarga can later load it again at low background priority, mark it as ActualScene and
 * raise eventLoadScene. LoadSceneAdditive returns Unity's asynchronous additive load operation for
 * the caller.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using System;
using TypeSafe;

[Serializable]
public class SceneField
{
    [SerializeField]
    private UnityEngine.Object m_SceneAsset;
    [SerializeField]
    private int m_SceneID;
    [SerializeField]
    private string m_SceneName = string.Empty;

    public UnityEngine.Object SceneAsset
    {
        get { return m_SceneAsset; }
    }

    public string SceneName
    {
        get { return m_SceneName; }
    }

    public int SceneID
    {
        get { return m_SceneID; }
    }
}

public static class SceneLoader
{

    public static TypeSafe.Scene ActualScene = null;
    private static TypeSafe.Scene _LoadingScene;
    public static event Action eventLoadScene;

    public static void LoadScene(TypeSafe.Scene level)
    {
        _LoadingScene = level;
        level.Load();
    }

    public static void LoadSceneDescarga()
    {
        Application.backgroundLoadingPriority = ThreadPriority.Low;

        
        if (_LoadingScene != null)
        {
            _LoadingScene.Load();
        }

        // ActualScene is set even when nothing was remembered, in which case it becomes null;
        // listeners run after it is set.
        ActualScene = _LoadingScene;
        if (eventLoadScene != null)
        {
            eventLoadScene();
        }
    }

    public static AsyncOperation LoadSceneAdditive(string sceneName)
    {
        return SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Additive);
    }
}
