/*
 * Plays or freezes the chest_FULL animation according to NewChestReady events. The last ready
 * value is kept so OnEnable can restore the right state after the object has been disabled.
 */
using UnityEngine;

public class ChestAnimationManager : MonoBehaviour
{
    public  Animator anim;

    bool full_before;

    void Start()
    {
        GameMode_EventManager.AddListener<NewChestReady>(CheckChestAnimation);
    }

    void OnDestroy()
    {
        GameMode_EventManager.RemoveListener<NewChestReady>(CheckChestAnimation);
    }

    private void OnEnable()
    {
        setAnimState(full_before);
    }

    public void CheckChestAnimation(NewChestReady ev)
    {
        full_before = ev.ready;

        setAnimState(ev.ready);
    }

    void setAnimState(bool play)
    {
        if (anim != null)
        {
			string anim_string = "chest_FULL";

            if (play)
            {
                anim.speed = 1;
				anim.Play(anim_string);
            }
            else
            {
				// Rewinding layer 0 to normalized time 0 and then setting speed 0 holds the chest
				// on the animation's first frame.
				anim.Play(anim_string,0,0);
                anim.speed = 0;
             }
        }
    }
}
