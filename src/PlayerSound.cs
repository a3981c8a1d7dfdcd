/*
 * Pauses and resumes the assigned AudioSource, doing nothing when no source is set, and pausing
 * only while it is playing.
 */
using UnityEngine;

public class PlayerSound : MonoBehaviour {
	public AudioSource ac;

	void OnEnable () {
	}
	void OnDisable () {
	}
	void Engine_eventGameResumed () {
		if (ac==null) return;
		ac.UnPause ();
	}

	void Engine_eventGamePaused () {
		if (ac==null) return;
		if (!ac.isPlaying) return;
		ac.Pause ();
	}
}
