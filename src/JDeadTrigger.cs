/*
 * Kills the player when JGameController's player object enters this 2D trigger; other colliders
 * are ignored.
 */
using UnityEngine;

public class JDeadTrigger : MonoBehaviour
{
	private void Start ()
	{
	}

	private void Update ()
	{
	}

	private void OnTriggerEnter2D (Collider2D collision)
	{
		if (collision.gameObject.GetInstanceID () == JGameController.instance.player.gameObject.GetInstanceID ()) {
			collision.gameObject.GetComponent<JPlayer> ().Die ();
		}
	}
}
