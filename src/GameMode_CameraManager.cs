using UnityEngine;

/// <summary>
/// Game-mode manager of the cameras: the one that renders the rooms and the one the GUI canvases
/// use.
/// </summary>
public class GameMode_CameraManager : MonoBehaviour
{
	public CameraHolder ActiveCamera;
	public CameraHolder GUICamera;
}
