/*
 * Finds a child Camera on Awake and switches the GameObject and that camera on or off together;
 * without a child camera, only the GameObject is toggled.
 */
using UnityEngine;

public class CameraHolder : MonoBehaviour
{
	[HideInInspector]public Camera myCamera;

	private void Awake()
	{
		myCamera = GetComponentInChildren<Camera>();
	}

	public void EnableCamera()
	{
		this.gameObject.SetActive(true);

		if(myCamera != null)
		{
			myCamera.enabled = true;
		}
	}

	public void DisableCamera()
	{
		this.gameObject.SetActive(false);

		if (myCamera != null)
		{
			myCamera.enabled = false;
		}
	}
}
