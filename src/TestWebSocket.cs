/*
 * A Unity component whose Start and Update callbacks have empty bodies.
 */
#region Using Directives

using UnityEngine;

#endregion

public class TestWebSocket : MonoBehaviour
{
	#region Unity

	private void Start()
	{
	}

	private void Update()
	{
	}

	#endregion
}
