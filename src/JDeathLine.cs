/*
 * Placeholder component whose Start and Update do nothing.
 */
using UnityEngine;

public class JDeathLine : MonoBehaviour
{
	private void Start ()
	{
	}

	private void Update ()
	{
	}
}
