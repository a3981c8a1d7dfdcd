/*
 * Wraps fixed audio keys in public parameterless methods. The baby pee clip goes through
 * SoundManager.playSound, and the complaint and burp clips go through playVoice, so each clip gets
 * that channel's handling.
 */
using UnityEngine;

public class CharactersSoundsAnimator : MonoBehaviour
{
    //Сounds
   public void PlaySoundBabyPee()
    {
        SoundManager.playSound("Baby_pee");
    }

    //voices
    public void PlayVoiceHungry()
    {
        SoundManager.playVoice("v_complain_hunger");
    }

    public void PlayVoicePee()
    {
        SoundManager.playVoice("v_complain_pee");
    }

    public void PlayVoiceDirty()
    {
        SoundManager.playVoice("v_complain_dirty");
    }

    public void PlayVoiceBurp()
    {
        SoundManager.playVoice("v_kitchen_burp");
    }

    public void PlayVoiceBored()
    {
        SoundManager.playVoice("v_complain_bored");
    }

}
