/*
 * Runs the egg-hatching interaction. Quick swipes on the pawn's collider count as hits that crack
 * the egg, and the hit after the tenth sends a LevelUpPlayerEvent to the player. OnEnter registers
 * the swipe handlers, finds the hand pointer animator and decides whether this is the first egg;
 * OnExit unregisters the same handlers. On the first egg, each hit also raises a currency event
 * with a coin burst. OnUpdate replays the hand pointer hint after five seconds without a hit.
 */
using UnityEngine;
using DB;
using GameAnalyticsSDK;

public class StateEgg : BaseLogedState
{
    public static string Name;

    private float lastTimeChange;
    private float lastTimeHit;
    private float _currentswipestarttime;
    private float _lastTimeHit;
    private int numHits;


    /// <summary>
    /// The longest swipe, in seconds, that still counts as a hit: a swipe started at 10.00 and
    /// ended at 10.12 hits, while one ended at 10.20 does not.
    /// </summary>
    private const float hitTime = 0.15F;
    
    private Animator handAnimator;
    

    public StateEgg()
    {
        Name = "Egg";
        Priority = 1;
        Reset();
    }

    public override void Reset()
    {
        Locked = false;
        BlocksPopUps = false;
    }
    public override void Init(AnimationManager _manager)
    {
        base.Init(_manager);

    }

    void OnDestroy()
    {

    }

    private bool isFirstEgg;
    public override void OnEnter()
    {
        base.OnEnter();
        Tracker.trackFirstTimeUX(GAProgressionStatus.Start, "00030_createLife");
        GM.Get().DisableGUI(TubiEnums.GUIType.TUBIINFO);
        GM.Get().DisableGUI(TubiEnums.GUIType.HOME);
        SoundManager.setCurrentMusic("level_up");



        numHits = 0;
        isFirstEgg = false;

        InputManager.RegisterGameObjectSwipeStart(GameMode_Base.Get().SpawnerManager.Pawn.getCollider(), OnSwipeStart);
        InputManager.RegisterGameObjectSwipeEnd(GameMode_Base.Get().SpawnerManager.Pawn.getCollider(), OnSwipeEnd);
        Transform pointer = GameMode_Base.Get().Player.charCustom.transform.Find("HandPointer");
        if (pointer != null)
        {
            handAnimator = pointer.GetComponent<Animator>();
        }
        // True only when exactly one character is stored and the current one is at stage 1.
        if (DAO.characters.fill().Count==1 && DAO.characters.currentChar != null && DAO.characters.currentChar.stage == 1)
        {
            isFirstEgg = true;
        }


        // Starting the idle timer here delays the first pointer hint until five seconds after
        // entering.
        _lastTimeHit = Time.realtimeSinceStartup;

        Loading.Hide();
    }
    public override void OnExit()
    {
        base.OnExit();
        Tracker.trackFirstTimeUX(GAProgressionStatus.Complete, "00030_createLife");

        InputManager.UnRegisterGameObjectSwipeStart(GameMode_Base.Get().SpawnerManager.Pawn.getCollider(), OnSwipeStart);
        InputManager.UnRegisterGameObjectSwipeEnd(GameMode_Base.Get().SpawnerManager.Pawn.getCollider(), OnSwipeEnd);
    }

    public void OnSwipeStart(Collider2D collider, float value)
    {
        _currentswipestarttime = Time.unscaledTime;
    }

    public override void OnUpdate(float dt)
    {
        // Each hit and each replay reset the timer, so the hint repeats every five seconds while
        // the player does not hit.
        if (Time.realtimeSinceStartup - _lastTimeHit > 5f)
        {
            if (handAnimator != null)
            {
                handAnimator.Play("EggHandPointer");
            }
            _lastTimeHit = Time.realtimeSinceStartup;
        }
    }

    private void Hit()
    {
        // numHits goes from 0 to 9 over the first ten hits and ends at 10. The eleventh and every
        // later hit only send the level-up event, since numHits is no longer incremented.
        if (numHits > 9)
        {
            GameMode_Base.Get().Player.ManageEvent(new LevelUpPlayerEvent());
        }
        else
        {
            m_anim_manager.ToHit();

            GameMode_Base.Get().Player.charCustom.SetGrietasLevel(numHits);

            lastTimeHit = Time.realtimeSinceStartup;
            if (isFirstEgg)
            {
                if (numHits < 5)
                {
                    // Example with a base of 100: numHits 0 raises (0, 20) and numHits 4 raises
                    // (80, 100), so five hits step soft currency through fifths of the base. Hits
                    // with numHits 5 to 9 do the same for hard currency.
                    GameMode_EventManager.TriggerEvent(new ChangeSoftValueEvent(numHits * DAO.game_balance.gb_base_soft.value / 5, (numHits + 1) * DAO.game_balance.gb_base_soft.value / 5));
                    GameMode_Base.Get().Player.charCustom.GetComponent<CoinsBurst>().ShowCoins();
                }
                else
                {
                    GameMode_EventManager.TriggerEvent(new ChangeHardValueEvent((numHits - 5) * DAO.game_balance.gb_base_hard.value / 5, (numHits + 1 - 5) * DAO.game_balance.gb_base_hard.value / 5));
                    GameMode_Base.Get().Player.charCustom.GetComponent<CoinsBurst>().ShowHardCoins();
                }

            }

            numHits++;
            _lastTimeHit = Time.realtimeSinceStartup;

        }

    }

    public void OnSwipeEnd(Collider2D collider, float value)
    {
        // Time.unscaledTime matches the value stored in OnSwipeStart, so the check ignores the
        // time scale.
        if (hitTime >= Time.unscaledTime - _currentswipestarttime)
        {
            Hit();
        }

    }

    public override string GetName()
    {
        return Name;
    }
}
