/*
 * Piggy bank prop that animates according to how full the current character's piggy bank is, and
 * swaps its cosmetic sprite between day and night. Init subscribes to sleep and coin-burst events,
 * applies the equipped bedroom toy's sprite and resets the animator. Update then picks a new
 * animator trigger each time the previous clip's length has elapsed. A click raises
 * GrindPiggyBank, and UpdateAnimPiggyBank plays a coin burst and makes Update choose a state
 * again.
 */
using DB;
using UnityEngine;

public class GamePropPiggyBank : GamePropBase
{

    public Animator animator;
    public GameObject coinBurstPrefab;
    public Transform cosmetics;
    public Transform particles_anchor;
    /// <summary>
    /// Coin burst particle instance, created on the first UpdateAnimPiggyBank and reused
    /// afterwards.
    /// </summary>
    GameObject instantiatedCoins = null;

    /// <summary>
    /// Real time of the last animation check. Together with currentClipLength it throttles Update
    /// to one trigger per clip.
    /// </summary>
    float lastTime = 0f;
    float currentClipLength = 0f;

    public override void Init()
    {

        CanClickOnState = true;
        // These subscriptions are released in OnDestroy.
        GameMode_EventManager.AddListener<UpdateAnimPiggyBank>(OnUpdateAnimPiggyBank);
        GameMode_EventManager.AddListener<StartSleepEvent>(StartSleep);
        GameMode_EventManager.AddListener<StopSleepEvent>(StopSleep);

        // Zeroing the timer usually lets the next Update pick a state straight away.
        lastTime = 0f;

        //INIT DECO
        if (DAO.characters.currentChar != null)
        {
            Ccharacter_deco deco_eq = DAO.character_deco.getDecoEquiped(DAO.characters.currentChar.id, TubiEnums.RoomType.Bedroom, TubiEnums.DecoFamily.bedroom_toy);
            if (deco_eq != null)
            {
                Cdeco_items deco = DAO.deco_items.getByid(deco_eq.item_id);
                // A sleeping flag of 1 selects the night sprite.
                UpdateCosmetics(deco, DAO.characters.currentChar.sleeping == 1);
            }
        }

        // Clearing pending triggers stops a state queued before Init from firing once the base
        // clip starts.
        animator.ResetTrigger("poor");
        animator.ResetTrigger("medium");
        animator.ResetTrigger("full");
        animator.ResetTrigger("idle");
        animator.Play("pig_bank");


    }

    /// <summary>
    /// Reads the equipped bedroom toy again and shows its night sprite. StopSleep does the same
    /// with the day sprite.
    /// </summary>
    void StartSleep(StartSleepEvent ev)

    {
        Ccharacter_deco deco_eq = DAO.character_deco.getDecoEquiped(DAO.characters.currentChar.id, TubiEnums.RoomType.Bedroom, TubiEnums.DecoFamily.bedroom_toy);
        if (deco_eq != null)
        {
            Cdeco_items deco = DAO.deco_items.getByid(deco_eq.item_id);
            UpdateCosmetics(deco, true);
        }
    }

    void StopSleep(StopSleepEvent ev)

    {
        Ccharacter_deco deco_eq = DAO.character_deco.getDecoEquiped(DAO.characters.currentChar.id, TubiEnums.RoomType.Bedroom, TubiEnums.DecoFamily.bedroom_toy);
        if (deco_eq != null)
        {
            Cdeco_items deco = DAO.deco_items.getByid(deco_eq.item_id);
            UpdateCosmetics(deco, false);
        }
    }

    public void UpdateCosmetics(Cdeco_items decorationDef, bool night_mode = false)
    {
        // Does nothing if there is no cosmetics transform or no SpriteRenderer on it.
        if (cosmetics != null)
        {
            SpriteRenderer cosmetics_sprite = cosmetics.GetComponent<SpriteRenderer>();
            if (cosmetics_sprite != null)
            {
                cosmetics_sprite.sprite = DAO.deco_items.getSprite(decorationDef, night_mode);
            }

        }

    }


    private void OnDestroy()
    {
        GameMode_EventManager.RemoveListener<UpdateAnimPiggyBank>(OnUpdateAnimPiggyBank);
        GameMode_EventManager.RemoveListener<StartSleepEvent>(StartSleep);
        GameMode_EventManager.RemoveListener<StopSleepEvent>(StopSleep);
    }

    public override void Click()
    {

        base.Click();

        GameMode_EventManager.TriggerEvent<GrindPiggyBank>(new GrindPiggyBank());
    }

    void Update()
    {

        // Runs only when more real time has passed than the last clip lasted. lastTime is
        // refreshed even when there is no current character.
        if (Time.realtimeSinceStartup - lastTime > currentClipLength)
        {

            Ccharacters thisChar = DB.DAO.characters.currentChar;
            if (thisChar != null)
            {

                float current_piggyCoins = thisChar.piggybank_coins;


                int anim_poor = DAO.game_balance.gb_proactivity_anim_poor.value;
                int anim_med = DAO.game_balance.gb_proactivity_anim_med.value;
                int anim_full = DAO.game_balance.gb_proactivity_anim_full.value;

                // The fill limit comes from getBetterBedroomToy, a different lookup from the
                // equipped toy used for the sprite.
                Ccharacter_deco characterPig = DAO.character_deco.getBetterBedroomToy(thisChar.id);
                float pig_limit_coins = 0;
                if (characterPig != null)
                {

                    Cdeco_items pigType = DAO.deco_items.getByid(characterPig.item_id);

                    pig_limit_coins = pigType.Smoney_limit;

                }


                // Fill percentage, rounded: 30 coins in a pig with a 120-coin limit gives 25.
                int porcent = (int)Mathf.Round(((100 * current_piggyCoins) / (pig_limit_coins)));
                string state = string.Empty;
                // Until the player passes the Cerdito tutorial step, the pig always idles.
                if (DB.DAO.accounts.userAccount.tutorial_step > (int)TubiEnums.TutorialSteps.Cerdito)
                {

                    // Each threshold is the lower bound of the next state. With 20, 50 and 90 from
                    // game balance, 25 percent is below 50 and triggers poor, while 95 triggers
                    // full.
                    if (porcent < anim_poor)
                    {
                        state = "idle";
                    }
                    else if (porcent < anim_med)
                    {
                        state = "poor";
                    }
                    else if (porcent < anim_full)
                    {
                        state = "medium";
                    }
                    else
                    {
                        state = "full";
                    }


                }
                else
                {
                    state = "idle";
                }

                animator.SetTrigger(state);
                // The clip on layer 0 sets how long to wait before the next check. With no clip,
                // the wait is 5 seconds.
                AnimatorClipInfo[] clipInfo = animator.GetCurrentAnimatorClipInfo(0);
                AnimationClip currentClip = clipInfo.Length > 0 ? clipInfo[0].clip : null;
                if (currentClip != null)
                {
                    currentClipLength = currentClip.length;
                }
                else
                {
                    currentClipLength = 5f;
                }



            }
            lastTime = Time.realtimeSinceStartup;
        }
    }

    public void OnUpdateAnimPiggyBank(UpdateAnimPiggyBank ev)
    {

        if (instantiatedCoins == null)
        {
            // It is spawned at the origin and parented with worldPositionStays false, so it sits
            // at zero local offset under particles_anchor, with the -90 X rotation kept as its
            // local rotation.
            instantiatedCoins = Instantiate(coinBurstPrefab, Vector3.zero, Quaternion.Euler(-90, 0, 0));
            instantiatedCoins.transform.SetParent(particles_anchor, false);
        }


        // Stopping first restarts the burst from the beginning, even if it is still playing.
        instantiatedCoins.GetComponent<ParticleSystem>().Stop();
        instantiatedCoins.GetComponent<ParticleSystem>().Play();
        animator.Play("pig_bank");
        // Zeroing lastTime makes the next Update choose the state again after the base clip
        // restarts.
        lastTime = 0f;
    }
}
