/*
 * Central audio singleton: the AudioSource on this object plays music, while effects and voices
 * each get a temporary GameObject with its own AudioSource, named "TempAudio " plus the entry
 * name, which is destroyed shortly after the clip ends unless it loops. Static methods resolve the
 * instance lazily and forward to private methods. Start builds the effect, music and voice lookups
 * from inspector arrays and loads saved settings from PlayerPrefs before starting the default
 * music; effect and music requests made before then are ignored because their pools are still
 * null. Volume setters clamp to 0..1 and persist immediately.
 */
using System;
using UnityEngine;
using TypeSafe;

using System.Collections;
using System.Collections.Generic;
using System.Linq;


[RequireComponent(typeof(AudioSource))]
public class SoundManager : MonoBehaviour
{
    [Serializable]
    public struct NamedAudio
    {
        public string name;
        public AudioClip audio;
        public bool loop;
        public float vol;
    }
    [Serializable]
    public struct VoiceAudio
    {
        public string name;
        /// <summary>
        /// Fallback clips picked at random when no character-specific clip matches, by the
        /// character's sex field.
        /// </summary>
        public AudioClip[] genericMale;
        public AudioClip[] genericFemale;
        public AudioClip[] audiosYoutubers; //listado de audios completo
        public bool loop;
        public float vol;
    }

    public NamedAudio[] soundEffects;
    public NamedAudio[] musicAudio;
    public VoiceAudio[] voicesTubi;

    private Dictionary<string, NamedAudio> soundPool;
    private Dictionary<string, NamedAudio> musicPool;
    private Dictionary<string, VoiceAudio> voicePool;
    /// <summary>
    /// Music is scaled to 30% of the music volume before being compared with the general volume.
    /// </summary>
    private const float musicVolumeMult = .3f;
    private const float generalVolumeMult = 1f;
    [HideInInspector]
    public static NamedAudio currentSound;
    /// <summary>
    /// Static, so it survives across instances; requesting the track already named here does
    /// nothing.
    /// </summary>
    public static string currentMusic = string.Empty;
    public string musicDefault;
    public AudioSource audioSource;
    /// <summary>
    /// Temporary object of the most recent voice, used to cut it off when the next voice starts.
    /// </summary>
    private static GameObject currentGOVoice;
    System.Action _callback;
    private static SoundManager _instance;
    /// <summary>
    /// Only updated by setMusicVolumePrivate, as the lower of music and general volume.
    /// </summary>
    public static float Master_Volume = 1f;
    private bool soundEnabled = true;
    private float soundVolume = 1f;
    private bool generalEnabled = true;
    private float generalVolume = 1f;
    private bool musicEnabled = true;
    private float musicVolume = 1f;
    private float currentMusicClipVolume = 1f;
    /// <summary>
    /// Gate that blocks repeated XP sounds until _playSoundXp's wait ends.
    /// </summary>
    private bool playXp = true;

    public static SoundManager instance
    {
        get
        {
            // Resolution order: cached reference, then a scene search, then instantiating the
            // SoundManager resource prefab.
            if (_instance == null)
            {
                _instance = FindObjectOfType<SoundManager>();
                if (_instance == null)
                {
                    GameObject go = Instantiate(TSResources.SoundManager._SoundManager.Load(), Vector3.zero,Quaternion.identity);
                    _instance = go.GetComponent<SoundManager>();
                }
            }
            return _instance;
        }
    }

    void Awake()
    {
        // The object is kept across scene loads; a later duplicate destroys itself so the first
        // instance stays the singleton.
        DontDestroyOnLoad(gameObject);
        if (_instance == null)
            _instance = this;
        else
            Destroy(gameObject);
    }

    void Start()
    {
        soundPool = new Dictionary<string, NamedAudio>();
        foreach (NamedAudio namedAudio in soundEffects)
        {
            // Add throws on duplicate effect names, unlike the music loop below, where a later
            // entry replaces an earlier one.
            soundPool.Add(namedAudio.name, namedAudio);
        }
        musicPool = new Dictionary<string, NamedAudio>();
        foreach (NamedAudio namedAudio in musicAudio)
        {
            if (musicPool.ContainsKey(namedAudio.name))
            {
                musicPool[namedAudio.name] = namedAudio;
            }
            else
            {
                musicPool.Add(namedAudio.name, namedAudio);
            }
        }
        voicePool = new Dictionary<string, VoiceAudio>();
        foreach (VoiceAudio namedAudio in voicesTubi)
        {
            // Duplicate voice names throw here as well.
            voicePool.Add(namedAudio.name, namedAudio);
        }
        loadState();
        // An empty default leaves the music source untouched.
        if (musicDefault!=string.Empty)
        {
            setCurrentMusicPrivate(musicDefault);
        }
    }

    //-----------------------------STATIC INTERNAL CALLS

    public static void playMusic(Action _callbackMusicEnds = null)
    {
        if (instance != null)
            instance.playMusicPrivate(_callbackMusicEnds);
    }

    public static void setCurrentMusic(string music_name,Action _callbackMusicEnds = null)
    {
        if (instance != null)
            instance.setCurrentMusicPrivate(music_name, _callbackMusicEnds);
    }

	public static void stopMusic()
	{
        if (instance != null)
            instance.stopMusicPrivate();
	}

	public static void disableMusic()
	{
        if (instance != null)
            instance.disableMusicPrivate();
	}

	public static void enableMusic()
	{
        if (instance != null)
            instance.enableMusicPrivate();
	}

	public static void setMusicVolume(float v)
	{
        if (instance != null)
            instance.setMusicVolumePrivate(v);
	}

	public static float getMusicVolume()
	{
        if (instance != null)
            return instance.musicVolume;
		else 
			return 1f;
	}

    public static bool getMusicEnabled()
    {
        if (instance != null)
            return instance.musicEnabled;
        else
            return true;
    }

    public static void playSound(string name, float delay = 0f)
	{
        if (instance != null)
            instance.playSoundPrivate(name, delay);
	}

    public static void playSound(string name, Vector3 pos, float delay = 0f)
    {
        if (instance != null)
            instance.playSoundPrivate(name,pos, delay);
    }

    public static void playVoice(string name, float delay = 0f)
    {
        // Voices are skipped unless GM.Get() returns an object whose IsTubiVisible() is true.
        if ((instance != null) && (GM.Get() !=null)  && (GM.Get().IsTubiVisible()))
        {
            
            instance.playVoicePrivate(name, delay);
        }
    }

	public static void disableSound()
	{
        if (instance != null)
            instance.disableSoundPrivate();
	}
	
	public static void enableSound()
	{
        if (instance != null)
            instance.enableSoundPrivate();
	}
	
	public static void setSoundVolume(float v)
	{
        if (instance != null)
            instance.setSoundVolumePrivate(v);
	}

	public static float getSoundVolume()
	{
        if (instance != null)
            return instance.soundVolume;
		else
			return 1f;
	}

    public static void setGeneralVolume(float v)
    {
        if (instance != null)
            instance.setGeneralVolumePrivate (v);
    }

    public static float getGeneralVolume()
    {
        return instance.generalVolume * generalVolumeMult;
    }

    public static bool getSoundEnabled()
    {
        if (instance != null)
            return instance.soundEnabled;
        else
            return true;
    }

    //-----------------------------PRIVATE METHODS
    private void setCurrentMusicPrivate(string music_name, Action _callbackMusicEnds = null)
	{
        // Returns before touching the source, so the playing track keeps going and the new
        // callback is ignored.
        if (currentMusic == music_name)
            return;
		AudioSource aSource = audioSource;
		if (aSource != null && musicPool != null && musicPool.ContainsKey(music_name))
		{
			currentMusic = music_name;
			// Example: clip vol 0.8, musicVolume 1, generalVolume 0.5 gives 0.8 * min(0.3, 0.5) =
			// 0.24.
			currentMusicClipVolume = Mathf.Clamp01(musicPool[music_name].vol);
			aSource.clip = musicPool[music_name].audio;
			aSource.volume = currentMusicClipVolume * Mathf.Min(musicVolume * musicVolumeMult,generalVolume * generalVolumeMult);
            // Drops the end callback scheduled for the previous track before the new one may
            // schedule its own.
            CancelInvoke("MusicEnds");
            playMusic(_callbackMusicEnds);
		}
		else
		{
			// An unknown name stops playback but leaves currentMusic on the previous track.
			stopMusic();
		}
	}
	
    private void playMusicPrivate(Action _callbackMusicEnds = null)
    {
        // With music disabled, the clip is assigned but not started; enableMusicPrivate later
        // calls Play on it.
        if (musicEnabled && generalEnabled)
        {
            audioSource.volume = currentMusicClipVolume * Mathf.Min(musicVolume * musicVolumeMult, generalVolume * generalVolumeMult);
			audioSource.loop = musicPool[currentMusic].loop;
            audioSource.Play();
            if(_callbackMusicEnds!=null)
            {
                _callback = _callbackMusicEnds;
                // The callback fires once after one clip length even when the track loops; without
                // a callback nothing is scheduled.
                Invoke("MusicEnds", musicPool[currentMusic].audio.length);
            }
        }
    }

    private void MusicEnds()
    {
        if (_callback != null)
        {
            _callback();
        }
    }

    /// <summary>
    /// The pending Invoke still runs, but MusicEnds then finds no callback and does nothing.
    /// </summary>
    public void CancelMusicEnds()
    {
        if (_callback != null)
        {
            _callback = null;
        }
    }

    private void stopMusicPrivate()
    {
        audioSource.Stop();
    }

    private void disableMusicPrivate()
    {
        audioSource.Pause();
        musicEnabled = false;
        saveState();
    }

    private void enableMusicPrivate()
    {
        audioSource.Play();
        musicEnabled = true;
        saveState();
    }

    private void setMusicVolumePrivate(float v)
    {
        // Example: 1.5 clamps to 1 and -0.2 to 0; the source volume is updated before the enable
        // check.
        musicVolume = Mathf.Clamp(v, 0, 1f);
        audioSource.volume = currentMusicClipVolume * Mathf.Min(musicVolume * musicVolumeMult, generalVolume * generalVolumeMult);
        // Dragging volume to 0 disables music and raising it again re-enables it, each saving
        // state.
        if (musicVolume == 0f && musicEnabled)
        {
            disableMusicPrivate();
        }
        else if (musicVolume > 0f && !musicEnabled)
        {
            enableMusicPrivate();
        }
        Master_Volume = Mathf.Min(musicVolume,generalVolume);
        saveState();
    }

    private void playSoundPrivate(string name, float delay)
    {
        // Position is irrelevant in practice because PlayClipAt forces a 2D source.
        playSoundPrivate(name, Vector3.zero, delay);
    }

    private void playSoundPrivate(string name,Vector3 pos, float delay)
    {
        if (soundEnabled && generalEnabled && soundPool != null && soundPool.ContainsKey(name))
        {
            AudioClip audio = soundPool[name].audio; 
            if (audio != null)
            {
                // Example: soundVolume 0.6, generalVolume 0.9, entry vol 0.5 gives 0.6 * 0.5 =
                // 0.3.
                PlayClipAt(soundPool[name],pos,Mathf.Min(soundVolume,1f * generalVolume) * soundPool[name].vol, delay);
            }
        }
    }

    public AudioClip GetSoundClip(string name)
    {
        // The indexer throws KeyNotFoundException for an unknown name.
        return soundPool[name].audio;
    }

    private AudioClip GetVoiceClip(string name)
    {
        
         AudioClip clip = null;
         // Callers check ContainsKey first, so the indexer lookup succeeds.
         VoiceAudio voiceAudio = voicePool[name];
         if (!string.IsNullOrEmpty(voiceAudio.name))
         {
             if (DB.DAO.characters.currentChar != null)
             {
                 // Expected asset name is the voice name followed by the character name, e.g.
                 // "win" and "X" give "winX".
                 string youtuberclipName = name + DB.DAO.characters.currentChar.name;

                 
                 for (int i = 0; i < voiceAudio.audiosYoutubers.Length; i++)
                 {
                     AudioClip _clip = voiceAudio.audiosYoutubers[i];
                     if (_clip != null)
                     {
                         if (_clip.name == youtuberclipName)
                         {
                             clip = _clip;
                             break;
                         }
                     }
                     else
                     {
                         // Null entries are logged and skipped so the search continues.
                         Debug.LogWarning("AudioClip youtuber null " + name);
                     }
                 }

                 if ((clip == null) ) { 
                 //cargar voz generica si no existe
                     DB.Cyoutuber_list youtuber = DB.DAO.youtuber_list.getByid(DB.DAO.characters.currentChar.youtubers_list_id);
                     // A sex value of 1 picks the male list; any other value picks the female
                     // list.
                     if (youtuber.sex == 1)//es chico
                     {
                         int clipRandomGeneric = UnityEngine.Random.Range(0, voiceAudio.genericMale.Length);
                         clip = voiceAudio.genericMale[clipRandomGeneric];
                     } //es chica
                     else
                     {
                         int clipRandomGeneric = UnityEngine.Random.Range(0, voiceAudio.genericFemale.Length);
                         clip = voiceAudio.genericFemale[clipRandomGeneric];
                     }
                 }
             }
             else {
                 Debug.LogWarning("Current Character NULL on GetVoiceClipName");
             }
         }
         else
         {
             Debug.LogWarning("VoiceAudio " + name + " not found!");
         }
         return clip;
    }

    private void playVoicePrivate(string name, float delay)
    {
      
            // Disabled sound returns silently; only a missing name is logged.
            if (soundEnabled && generalEnabled && voicePool != null && voicePool.ContainsKey(name))
            {
                VoiceAudio voiceAudio = voicePool[name];
                AudioClip clip = GetVoiceClip(name);
                if (clip != null)
                {
                    
                    PlayClipVoice(voiceAudio, clip, Mathf.Min(soundVolume, 1f * generalVolume) * voiceAudio.vol, delay);
                }
            }
            else if(!voicePool.ContainsKey(name)){
                Debug.LogWarning("Voice not found in pool! " + name);
            }
        
    }
    
    public static void StopSound(string clipname)
    {
        // Find returns one active object, so with several same-named effects playing, one is
        // destroyed per call.
        GameObject go = GameObject.Find("TempAudio " + clipname);
        if (go != null)
            Destroy(go);

    }
    public static void StopVoice(string name)
    {
       
        GameObject go = GameObject.Find("TempAudio " + name);
        if (go != null)
            Destroy(go);

    }

    public static void DestroyAllSounds()
    {
        // Only effect objects get the SoundFX tag, so voices and music are unaffected.
        var allSounds = GameObject.FindGameObjectsWithTag("SoundFX");
        foreach (var sound in allSounds)
        {
            if (sound)
            {
                Destroy(sound);
            }
        }
    }
    public void FadeOutAllSounds(float fadeTime)
    {
        var allSounds = GameObject.FindGameObjectsWithTag("SoundFX");
        foreach (var sound in allSounds)
        {
            if (sound)
            {
                StartCoroutine(FadeOut(sound.GetComponent<AudioSource>(), fadeTime));
            }
        }
    }
    public static IEnumerator FadeOut(AudioSource audioSource, float FadeTime)
    {
        if (audioSource != null)
        {
            float startVolume = audioSource.volume;

            // Null is rechecked each frame because the temporary object may be destroyed by its
            // timed Destroy mid-fade.
            while (audioSource != null && audioSource.volume > 0)
            {
                // Linear fade: startVolume 1 and FadeTime 2 lower volume by 0.5 per second,
                // reaching 0 after about 2 seconds.
                audioSource.volume -= startVolume * Time.deltaTime / FadeTime;

                yield return null;
            }
            if (audioSource != null)
            {
                audioSource.Stop();
                // Volume is restored after stopping so a reused source plays at its original
                // level.
                audioSource.volume = startVolume;
            }
        }
    }

    public static void StopCurrentVoice()
    {
        if (currentGOVoice != null)
        {
            var loop = currentGOVoice.GetComponent<AudioSource>().loop;
            // Looping voices are left playing.
            if (!loop)
            {
                Destroy(currentGOVoice);
            }
        }
    }

    private void PlayClipAt(NamedAudio clip, Vector3 pos, float vol, float delay)
    {
        GameObject tempGO = new GameObject("TempAudio " + clip.name); // create the temp object
        tempGO.transform.position = pos; // set its position
        tempGO.tag = "SoundFX";
        AudioSource aSource = tempGO.AddComponent<AudioSource>(); // add an audio source
        aSource.clip = clip.audio; // define the clip
        aSource.volume = vol;
        aSource.spatialBlend = 0f;
        aSource.loop = clip.loop;

        if (delay == 0)
        {
            aSource.Play(); // start the sound
        }
        else
        {
            aSource.PlayDelayed(delay); // start the sound
        }
        currentSound = clip;

        if (!clip.loop)
        {
            // Destroyed after clip length plus delay plus 2 seconds; looping effects stay until
            // StopSound or DestroyAllSounds.
            Destroy(tempGO, clip.audio.length + delay + 2f); // destroy object after clip duration + delay + 2 secs
        }
    }

    private void PlayClipVoice(VoiceAudio voiceAudio, AudioClip clip, float vol, float delay)
    {
        Debug.Log("Clip Voice: " + clip.name + " -------------------------------------------------------------------------------------------------");

        // The previous voice is cut off unless GM.Get().IsDuel() is true, in which case voices
        // overlap.
        if (currentGOVoice != null && !GM.Get().IsDuel())
        {
            StopCurrentVoice();
        }

        GameObject tempGO = new GameObject("TempAudio " + voiceAudio.name); // create the temp object
        AudioSource aSource = tempGO.AddComponent<AudioSource>(); // add an audio source
        aSource.clip = clip; // define the clip
        aSource.volume = vol;
        aSource.spatialBlend = 0f;

        aSource.loop = voiceAudio.loop;

        // Assigned before playback so the next voice can cut this one off even while its delay is
        // pending.
        currentGOVoice = tempGO;
        if (delay == 0)
        {
            aSource.Play(); // start the sound
        }
        else
        {
            aSource.PlayDelayed(delay); // start the sound
        }

        if (!voiceAudio.loop)
        {
            Destroy(tempGO, clip.length + delay + 2f); // destroy object after clip duration + delay + 2 secs
        }
    }

    private void disableSoundPrivate()
    {
        // Sounds already playing keep going; only new effects and voices are blocked.
        soundEnabled = false;
        saveState();
    }

    private void enableSoundPrivate()
    {
        soundEnabled = true;
        saveState();
    }

    private void setSoundVolumePrivate(float v)
    {
        soundVolume = Mathf.Clamp(v, 0, 1f);
        saveState();
    }
    private void setGeneralVolumePrivate(float v)
    {
        // The music source volume is not updated here, only at the next play or music volume
        // change.
        generalVolume = Mathf.Clamp (v, 0, 1f);
        saveState ();
    }

    //------------------------------SAVE&LOAD-------------
    void saveState()
    {
        // PlayerSoundManager reads the soundEnabled-game, soundVolume and generalVolume keys
        // written here.
        PlayerPrefs.SetInt("musicEnabled-game", musicEnabled ? 1 : 0);
        PlayerPrefs.SetInt("soundEnabled-game", soundEnabled ? 1 : 0);
        PlayerPrefs.SetFloat("soundVolume", soundVolume);
        PlayerPrefs.SetFloat("musicVolume", musicVolume);
        PlayerPrefs.SetFloat("generalVolume", generalVolume);
    }
    void loadState()
    {
        // Missing keys default to enabled and full volume.
        musicEnabled = PlayerPrefs.GetInt("musicEnabled-game",1) == 1;
        soundEnabled = PlayerPrefs.GetInt("soundEnabled-game",1) == 1;
        soundVolume = PlayerPrefs.GetFloat("soundVolume", 1f);
        musicVolume = PlayerPrefs.GetFloat("musicVolume", 1f);
        generalVolume = PlayerPrefs.GetFloat("generalVolume", 1f);
    }

    public void PlaySoundButton(AudioClip clip)
    {
        StopCurrentVoice();
        List<NamedAudio> dic_audio = soundPool.Values.ToList();

        // Matches by clip name; with no match Find returns a default struct whose audio is null.
        NamedAudio na = dic_audio.Find(nA => nA.audio.name == clip.name);

        // Plays by entry name through the static path, so the entry's loop and volume apply.
        if(na.audio!=null)
        playSound(na.name);
        else
        {
            Debug.LogWarning("AudioClip not Found " + clip.name);
        }
    }

    public void PlaySoundXpWaitForSeconds(float time)
    {
        if (playXp)
        {
            // While a previous call's wait is running, playXp is false and the request is dropped.
            StartCoroutine("_playSoundXp", time);
        }
    }

    IEnumerator _playSoundXp(float time) {
        // The flag is cleared before playing, so calls during the wait are rejected.
        playXp = false;
        playSound("Collect_XP");
        yield return new WaitForSeconds(time);
        playXp = true;
    }
}
