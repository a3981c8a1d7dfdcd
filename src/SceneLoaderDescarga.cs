using UnityEngine;

public class SceneLoaderDescarga : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Frees assets from the previous scene before the stored target scene loads.
        Resources.UnloadUnusedAssets();
        SceneLoader.LoadSceneDescarga();
        
    }

}
