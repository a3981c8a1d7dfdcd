/*
 * Plays named effects through pooled AudioSources, one per effect name, each instantiated from a
 * prefab and parented under this object. Awake reads the saved sound settings, picks an effects
 * multiplier from the prefab's spatial blend and builds the name lookup from the inspector list,
 * so it must run before any play call. playSoundDelay creates or reuses the source for a name,
 * then overwrites its clip, loop, volume and spatial blend on every call. The stop methods only
 * reach sources that an earlier play call has created.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerSoundManager : MonoBehaviour {
	[System.Serializable]
	public struct NamedAudio
	{
		public string name;
		public AudioClip audio;
		public bool loop;
		public float vol;

	}

	public GameObject audioSourcePrefab;
	public NamedAudio[] soundEffects;
	
	private Dictionary<string, NamedAudio> soundPool;
	private Dictionary<string, AudioSource> audioSourcePool;
	private Dictionary<string, string> animVoiceRelations;
	public int current_voice = 1;
	public int current_sex = 1;
	public int isMainChar = 1;
	string lastPlayedClip = string.Empty;
	
	private float effectsVolumen = 1f;
	private const float effectsVolumeMult3D = 1f;
	private const float effectsVolumeMult2D = 1f;
	private bool soundEnabled = true;
	private float soundVolume = 1f;
	private bool generalEnabled = true;
	private float generalVolume = 1f;
	void Awake()
	{
		soundEnabled = PlayerPrefs.GetInt("soundEnabled-game",1) == 1;
		soundVolume = PlayerPrefs.GetFloat ("soundVolume", 1f);
		generalVolume = PlayerPrefs.GetFloat("generalVolume",1f);

		// A prefab blend above 0.5 counts as 3D; both multipliers are 1f, so either branch leaves
		// effect volume unscaled.
		if (audioSourcePrefab.GetComponent<AudioSource> ().spatialBlend > 0.5f) {
			effectsVolumen = effectsVolumeMult3D;
		} else {
			effectsVolumen = effectsVolumeMult2D;
		}

		soundPool = new Dictionary<string, NamedAudio> ();
		audioSourcePool = new Dictionary<string, AudioSource> ();
		animVoiceRelations = new Dictionary<string, string> ();
		foreach (NamedAudio namedAudio in soundEffects) {
			// Dictionary.Add throws on a duplicate name, so every soundEffects entry needs a
			// distinct name.
			soundPool.Add(namedAudio.name, namedAudio);
		}
	}
	
	public void playSoundRandom3(string name)
	{
		// Random.Range with ints excludes the upper bound, so "step" becomes "step1", "step2" or
		// "step3".
		playSoundDelay(name + Random.Range(1, 4), 0f, false);

	}
	
	public void StopVoice(string animationName = "")
	{
		if (!string.IsNullOrEmpty (animationName)) {
			if (animVoiceRelations.ContainsKey (animationName)) {
				if (audioSourcePool.ContainsKey (animVoiceRelations [animationName])) {
					AudioSource audioSource = audioSourcePool [animVoiceRelations [animationName]];
					audioSource.Stop ();
					// The relation is only dropped when a pooled source was found and stopped.
					animVoiceRelations.Remove (animationName);
				}
			}
		}
		else if (audioSourcePool.ContainsKey (lastPlayedClip)) {
			AudioSource audioSource = audioSourcePool [lastPlayedClip];
			audioSource.Stop ();
		}
	}

	public void playSound(string name)
	{
		Debug.Log("sonando:" +name);

		playSoundDelay (name, 0f, false);
	}

	public void playSoundDelay(string name, float delay, bool force2d = false)
	{
		// Disabled sound or an unknown name returns silently without creating a source.
		if (soundEnabled && soundPool.ContainsKey(name)) {
			AudioSource audioSource;
			if (audioSourcePool.ContainsKey (name)) {
				audioSource = audioSourcePool [name];
			} else {
				GameObject go = Instantiate (audioSourcePrefab, transform.position, Quaternion.identity);
				go.name = "AudioSource_" + name;
				audioSource = go.GetComponent<AudioSource> ();
				audioSourcePool.Add (name, audioSource);
				go.transform.parent = this.gameObject.transform;
			}

			// Spatial blend is rewritten on every call, so a reused source is 2D only for calls
			// that pass force2d.
			if (force2d) {
				audioSource.spatialBlend = 0f;
			} else {
				audioSource.spatialBlend = 1f;
			}
			
			audioSource.clip = soundPool[name].audio;
			audioSource.loop = soundPool[name].loop;
			// Example: soundVolume 0.8, generalVolume 0.5, entry vol 0.6 gives 0.5 * 0.6 * 1 =
			// 0.3.
			audioSource.volume = Mathf.Min(soundVolume, generalVolume) * soundPool[name].vol * effectsVolumen;
			// Replaying on a reused source restarts it, cutting off any earlier playback of the
			// same name.
			audioSource.PlayDelayed(delay);
		}
	}
	
	public void stopSound(string name)
	{
		if (soundPool.ContainsKey (name) && audioSourcePool.ContainsKey (name)) {
			AudioSource audioSource = audioSourcePool[name];
			audioSource.Stop();
		}
	}
	
	public void StopAllSounds()
	{
		foreach (string name in audioSourcePool.Keys) {
			if(audioSourcePool[name].isPlaying)
				audioSourcePool[name].Stop();
		}
	}
}
