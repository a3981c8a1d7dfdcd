/*
 * Drives the character's Animator through named triggers and one bool, and pairs most transitions
 * with a SoundManager voice or sound. Some calls branch on the current character's stage or
 * sleeping flag from DAO, on Tubi visibility, or on the current tutorial step. ToHappy turns off
 * the Tubi info screen buttons, and a coroutine turns them back on 1.5 seconds later.
 * ResetAnimationState waits for the current layer-0 clip to finish and then calls ToIdle.
 */
using System.Collections;
using UnityEngine;
using TubiEnums;
using DB;

public class AnimationManager : MonoBehaviour
{
    public Animator m_animator;
    public void ToIdle()
    {
        Debug.Log("Toidle!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
        // Checks that the animator exists and that layer 0 has at least one clip before index [0]
        // is read. If no clip is playing, the method does nothing.
        if (m_animator != null && m_animator.GetCurrentAnimatorClipInfo(0) != null && m_animator.GetCurrentAnimatorClipInfo(0).Length>0)
        {
            AnimationClip clip = m_animator.GetCurrentAnimatorClipInfo(0)[0].clip;
            // Takes the last seven characters of the clip name, or the whole name when it is
            // shorter. Mathf.Max keeps the start index from going negative. Example:
            // "Char_Idle_01" has length 12, so the substring starts at 5 and gives "Idle_01", and
            // Idle is not triggered again.
            string suffix = clip.name.Substring(Mathf.Max(0, clip.name.Length - 7));
            Debug.Log("entrando en el idle:  " + suffix);
            if (suffix != "Idle_01")
            {
                Debug.Log("trigger a true:  " + suffix);
                m_animator.SetTrigger("Idle");
            }
        }
    }
    public void ToPetting()
    {
            AnimatorClipInfo[] clipInfo = m_animator.GetCurrentAnimatorClipInfo(0);
            // When layer 0 has no clip, the name is treated as empty. That passes the check below,
            // so Petting_in fires.
            string clipName = clipInfo.Length > 0 ? clipInfo[0].clip.name : "";
            if (clipName != "Char_PET_IN" && clipName != "Char_PET_LOOP")
            {
                Debug.Log("dale al petttttt:  " + clipName);
                m_animator.SetTrigger("Petting_in");
                // A trigger stays set until a transition consumes it. Resetting Petting_out here
                // stops a leftover exit trigger from an earlier EndPetting from ending the new
                // petting at once.
                m_animator.ResetTrigger("Petting_out");
            }

            // The pet voice plays on every call, even when the trigger was skipped because petting
            // is already running.
            SoundManager.playVoice("v_action_pet", 0f);
    }
    public void ToHit()
    {
        // Integer Random.Range excludes its upper bound, so the kick suffix is 1 or 2. Stage 1
        // always plays a kick sound and never a voice. Stage 2 plays the baby kick only when Tubi
        // is visible.
        if (DAO.characters.currentChar.stage == 1)
        {
            SoundManager.playSound("Interact_kick_" + Random.Range(1, 3), 0f);
        }
        else if (DAO.characters.currentChar.stage == 2)
        {
            if (GM.Get().IsTubiVisible())
            {
                SoundManager.playSound("interact_kick_baby", 0f);
            }
        }
        else
        {
            if (GM.Get().IsTubiVisible())
            {
                SoundManager.playSound("Interact_kick_" + Random.Range(1, 3), 0f);
            }
            // Stage 1 and stage 2 are handled above, so in this branch the complaint voice always
            // plays.
            if (DAO.characters.currentChar.stage != 1)
            {
                SoundManager.playVoice("v_complain_hit", 0f);
            }
        }
        // The Hit trigger fires at every stage, whatever sounds were chosen.
        m_animator.SetTrigger("Hit");
    }
    public void ToBullying()
    {
        m_animator.SetTrigger("Bullying");
        SoundManager.playVoice("v_complain_hit_bullying", 0f);
    }
    public void EndPetting()
    {
        SoundManager.StopVoice("v_action_pet");
        m_animator.SetTrigger("Petting_out");
    }
    public void ToSoapIdle()
    {
        m_animator.SetTrigger("Soap");
    }
    public void ToSoapStart()
    {
        Debug.Log("Soap start");
        m_animator.SetTrigger("Soap_in");

    }
    public void ToSoapEnd()
    {
        m_animator.SetTrigger("Soap_out");
    }

    public void ToShowerStart()
    {
        m_animator.SetTrigger("Shower_in");
        SoundManager.playVoice("v_bathroom_shower", 0f);

    }
    public void ToShowerEnd()
    {
        m_animator.SetTrigger("Shower_out");
    }
    public void ToShowerCelebrate()
    {
        m_animator.SetTrigger("Shower_celebrate");
        SoundManager.playVoice("v_bathroom_showering_celebrate", 0f);
    }

    public void ToAngry()
    {
        m_animator.SetTrigger("Angry");
        SoundManager.playVoice("v_action_angry", 0f);
    }
    public void SetHungry()
    {
        m_animator.SetTrigger("isHungry");
    }
    public void SetHasPee()
    {
        m_animator.SetTrigger("hasPee");
    }
    public void SetIsDirty()
    {
        TutorialSteps tutorial = TutorialManager.GetCurrentTutorial();
        // The isDirty animation is suppressed while the Bladder tutorial step is current.
        if(tutorial != TutorialSteps.Bladder) {
            m_animator.SetTrigger("isDirty");
        }
    }
    public void SetSad()
    {
        m_animator.SetTrigger("Sad");
        SoundManager.playVoice("v_complain_bored", 0f);
    }
    public void SetReallySad()
    {
        m_animator.SetTrigger("ReallySad");
        SoundManager.playVoice("v_complain_bored", 0f);
    }
    public void SetSleep()
    {
        m_animator.SetTrigger("Sleep");
    }
    public void SetHello()
    {
        m_animator.SetTrigger("Hello");
    }
    public void Eat()
    {
        m_animator.SetTrigger("Eat");
        SoundManager.playVoice("v_kitchen_eat", 0f);
    }

    public void SetIsFullFood(bool d)
    {
        // Unlike the triggers, this bool keeps its value until it is set again.
        m_animator.SetBool("isFullFood", d);
    }

    public void NoFood()
    {
        m_animator.SetTrigger("NoFood");
        SoundManager.playVoice("v_kitchen_no_food", 0f);
    }
    public void UseWC()
    {
        if (DAO.characters.currentChar.stage == 2)
        {
            SoundManager.playSound("interact_bladder_baby", 0f);
        }
        else {
            SoundManager.playSound("Interact Bladder", 0f);
        }
        // hasPee is cleared before UseWC, so a pending need trigger cannot fire after the toilet
        // animation.
        m_animator.ResetTrigger("hasPee");
        m_animator.SetTrigger("UseWC");
        SoundManager.playVoice("v_bathroom_pee", 0f);
    }


    public void ToLevelUp() {
        SoundManager.playSound("chest_reward_rare", 0f);
        m_animator.SetTrigger("LevelUp");
        SoundManager.playVoice("v_action_level_up", 0f);
    }

    public void ToHappy()
    {
        
        m_animator.SetTrigger("Happy");
        // The happy voice plays only when the character's sleeping value is 0. The Happy trigger
        // fires either way.
        if(DAO.characters.currentChar.sleeping == 0)
            SoundManager.playVoice("v_action_happy", 0f);

        UITubiInfo uiTubiInfo = GM.Get().GetGUI(GUIType.TUBIINFO).screen.GetComponent<UITubiInfo>();
        uiTubiInfo.interactableButtons(false);

        // The coroutine is started by name, so this string must match the method name exactly or
        // the buttons are never turned back on.
        StartCoroutine("EnableUiTubiInfo");
    }

    private IEnumerator EnableUiTubiInfo()
    {
        // The info buttons stay non-interactable for 1.5 seconds of scaled time.
        yield return new WaitForSeconds(1.5f);
        UITubiInfo uiTubiInfo = GM.Get().GetGUI(GUIType.TUBIINFO).screen.GetComponent<UITubiInfo>();
        uiTubiInfo.interactableButtons(true);
    }

    public void StartEvolution()
    {
        m_animator.SetTrigger("Evolution");
        // Stage 1 plays the reward sound with 0.5 as its second argument and no voice. All other
        // stages pass 0.0 and also play the evolve-in voice.
        if (DAO.characters.currentChar.stage == 1)
        {
            SoundManager.playSound("chest_reward_epic", 0.5f);
        }
        else
        {
            SoundManager.playSound("chest_reward_epic", 0.0f);
            SoundManager.playVoice("v_action_evolve_in", 0f);
        }
    }
    public void EndEvolution()
    {       
        m_animator.SetTrigger("Evolution_in");
        SoundManager.playVoice("v_action_evolve_out", 0f);
    }
    IEnumerator ResetAnimationState(string state, string transition)
    {
        // Reads the first clip on layer 0, so at least one clip must be playing. It then waits
        // that clip's length in seconds before returning to idle.
        AnimationClip currentClip = m_animator.GetCurrentAnimatorClipInfo(0)[0].clip;
        Debug.Log("Reset Current Clip name " + currentClip.name);
        yield return new WaitForSeconds(currentClip.length);
        Debug.Log("RESET");
        ToIdle();
        yield return null;
    }
}
