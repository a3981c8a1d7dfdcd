using UnityEngine;

public class SetAmbientLight : MonoBehaviour
{
    public Color colorAmbient;
    public float ambientIntensity = 1f;

    // Use this for initialization
    void Start ()
    {
        RenderSettings.ambientMode = UnityEngine.Rendering.AmbientMode.Flat;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Reapplied every frame so Inspector edits show live and other changes to these settings
        // are overwritten.
        RenderSettings.ambientLight = colorAmbient;
        RenderSettings.ambientIntensity = ambientIntensity;
    }
}
