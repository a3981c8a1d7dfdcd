/*
 * Keeps every character record in memory, keyed by id, and adds the character rules on top: the
 * selected character, experience and level math, stage changes, piggy bank payouts and
 * new-character creation. Records enter through load or save, which assign ids from a running
 * counter. Init must run after the records and the game_balance table are available, because it
 * reads the balance values that all the XP formulas use and restores the selected character from
 * PlayerPrefs. addXP is the main path for progress: it applies bonuses, recomputes the level with
 * getLevel and, on a level-up, notifies the server, analytics and the UI through the nextlevel
 * flag and an event. The getBy and fillBy methods are linear scans over the same dictionary.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TubiEnums;

namespace DB
{
/// <summary>
/// One instance holds the dictionary, the cached list, the id counter and the selected character,
/// and every query and rule method below reads that shared state.
/// </summary>
public class CcharactersDAO 
    {
    /// <summary>
    /// Experience curve parameters that Init fills from game_balance values divided by 100, so a
    /// stored 150 becomes 1.5. They stay zero until Init runs, and getExperienciePerLevel and
    /// getLevel both depend on them.
    /// </summary>
    private float              experience_base           ;
    private float              experience_exponent       ;
    private float              experience_multiplier     ;
    /// <summary>
    /// Base number of actions per level, taken from game_balance without the division by 100. It is
    /// also the lower bound on the action count in getExperiencePerAction.
    /// </summary>
    private int                gb_experience_total_actions  ;
    /// <summary>
    /// Scale and power applied to the level when the action count grows with level, both stored as
    /// hundredths.
    /// </summary>
    private float              gb_experience_actions_multiplier;
    private float              gb_experience_actions_exponent    ;
    /// <summary>
    /// The selected character. Several methods read it without a null check, so Init or
    /// setCurrentChar must have set it first.
    /// </summary>
    public  Ccharacters        currentChar               ;
    /// <summary>
    /// addXP sets this when the selected character gains a level, and it travels in the CharacterXP
    /// event; within this class only Init sets it back to false.
    /// </summary>
    public bool                nextlevel                 ;
    private int                count_keep_an_eye         ;

    /// <summary>
    /// All records keyed by id; the single store that every lookup reads.
    /// </summary>
    Dictionary<int,Ccharacters>   datos;
    /// <summary>
    /// Lazy snapshot of datos.Values built by fill. save, Delete and clear set it to null so that
    /// the next fill rebuilds it.
    /// </summary>
    List<Ccharacters>    listaDatos;
    public const bool isReadOnly = false;

    private int MAX_LEVEL = 29;
    /// <summary>
    /// Next id handed out by autoincrement. It starts at 1, only grows, and clear does not reset
    /// it.
    /// </summary>
    private int au=1;

    /// <summary>
    /// Only creates the empty store; ids, balance values and the selected character are set later
    /// by load and Init.
    /// </summary>
    public CcharactersDAO()
        {
        datos = new Dictionary<int, Ccharacters>();
        }

    /// <summary>
    /// Must run after the records are loaded and game_balance is filled, since it reads both.
    /// </summary>
    public     void          Init                       ()
        {
        Debug.Log("NextLEVEL OFFFFFFFFFFFFFFFFFFFFFFFFF");
        nextlevel                   = false;
        // Balance values are integers in hundredths, hence the division by 100f.
        experience_base             = DAO.game_balance.getByid("gb_experience_base").value / 100f;
        experience_exponent         = DAO.game_balance.getByid("gb_experience_exponent").value / 100f;
        experience_multiplier       = DAO.game_balance.getByid("gb_experience_multiplier").value / 100f;

        gb_experience_total_actions      = DAO.game_balance.getByid("gb_experience_total_actions").value;
        gb_experience_actions_multiplier = DAO.game_balance.getByid("gb_experience_actions_multiplier").value / 100f;
        gb_experience_actions_exponent   = DAO.game_balance.getByid("gb_experience_actions_exponent").value     / 100f;

        // -1 means no id has been stored yet. A stored id that no longer exists in datos makes
        // getByid return null, which falls through to the default below.
        int lastcharid = PlayerPrefs.GetInt("last_char_id", -1);
        if (lastcharid >= 0)
            {
            currentChar = getByid(lastcharid);
            }

        //char por defecto
        if (currentChar==null)
            {
            // Falls back to the first record in the dictionary's enumeration order, which is then
            // stored as the new last id.
            List<Ccharacters> lista = this.fill();
            
            if (lista.Count >= 1)
                {
                currentChar = lista[0];
                
                //guardamos lastid
                PlayerPrefs.SetInt("last_char_id", currentChar.id);

               Debug.Log("_characterid:" + currentChar.id +
               "_happiness" + currentChar.happiness +
               "_fatigue" + currentChar.fatigue +
               "_hunger" + currentChar.hunger +
               "_hygiene" + currentChar.hygiene);
                // Stage is capped at 5 here only in the fallback branch; a character restored from
                // the stored id keeps its stage as loaded.
                if (currentChar.stage > 5)
                    {
                    currentChar.stage = 5;
                    }
                }

            }
        }


    /// <summary>
    /// Average of four needs, where hygiene and bladder share one slot. Example: hunger 80, hygiene
    /// 60, bladder 40, happiness 70 and fatigue 50 give (80 + 50 + 70 + 50) / 4 = 62.5.
    /// </summary>
    public float getProactivity(Ccharacters c)
        {
        return (c.hunger + (c.hygiene + c.bladder) / 2 + c.happiness + c.fatigue) / 4;
        }


    /// <summary>
    /// Highest level among all characters, or 0 when there are none.
    /// </summary>
    public int getMaxCharLevel()
        {
        List<Ccharacters> lista = this.fill();
        int maxLevel = 0;
        foreach (Ccharacters c in lista)
            {
            maxLevel = Mathf.Max(maxLevel, c.level);
            }
        return maxLevel;
        }

    /// <summary>
    /// Mean proactivity over all characters; the count check keeps an empty store at 0 instead of
    /// dividing by zero.
    /// </summary>
    public float getTotalProactivity()
        {
        List<Ccharacters> lista = this.fill();
        float maxLevel = 0;
        foreach (Ccharacters c in lista)
            {
            maxLevel +=getProactivity(c);
            }
        if(lista.Count>0)
            maxLevel =  maxLevel / lista.Count;

        return maxLevel;
        }
    /// <summary>
    /// Each xp is truncated to int before summing, so two characters with 10.7 xp each give 20, not
    /// 21.
    /// </summary>
    public int getTotalXP()
        {
        List<Ccharacters> lista = this.fill();
        int totalXP = 0;
        foreach (Ccharacters c in lista)
            {
            totalXP += (int)c.xp;
            }
        return totalXP;
        }

    /// <summary>
    /// Sum of all character levels, 0 when there are none.
    /// </summary>
    public int getTotalLevel()
        {
        List<Ccharacters> lista = this.fill();
        int maxLevel = 0;
        foreach (Ccharacters c in lista)
            {
            maxLevel += c.level;
            }
        return maxLevel;
        }

    /// <summary>
    /// Returns the first character with the highest level in enumeration order, because ties keep
    /// the earlier one. An empty store gives null.
    /// </summary>
    public Ccharacters getMaxCharacter()
        {
        List<Ccharacters> lista = this.fill();
        Ccharacters maxLevel=null;
        foreach (Ccharacters c in lista)
            {
            if (maxLevel == null || c.level > maxLevel.level)
                {
                maxLevel = c;
                }
              
            }
        return maxLevel;
        }

    /// <summary>
    /// Switches the selected character only when the id exists; otherwise it logs an error and
    /// leaves currentChar as it was.
    /// </summary>
    public void setCurrentChar(int new_char_id)
        {
        Ccharacters c = getByid     (new_char_id);
        if(c != null)
            {
            if(currentChar!=null)
                Debug.Log("Set: current char="+this.currentChar.id+ " Name: " +this.currentChar.name);
            currentChar = c;
            Debug.Log("Set: new char=" + this.currentChar.id + " Name: " + this.currentChar.name);
            // Stage is clamped to 5 before the id is persisted and cosmetics are rebuilt for the
            // new character.
            if (currentChar.stage > 5)
                {
                currentChar.stage = 5;
                }
            PlayerPrefs.SetInt  ("last_char_id", new_char_id);
            // Calls through GameMode_Base.Get() with no null check, so this method needs a running
            // game mode.
            GameMode_Base.Get().Player.InstantiateCosmetics();
            }
        else
            {
            Debug.LogError("new_char_id en setCurrentChar NULL! -------------------------------------------- ");
            }
        }


    /// <summary>
    /// Turns an increase of a 0..100 stat into XP, where value is the stat's current amount and
    /// modvalue the increase. Only the part that fits under 100 counts, as a share of the XP one
    /// action is worth at the selected character's level.
    /// </summary>
    public float        calcXP                          (float value, float modvalue)
        {
        // Decreases never give XP.
        if(modvalue<0)
            return 0;

        float couvalue = 0;

        // Example: value 90 and modvalue 20 would reach 110, so only 10 points count; at 4 XP per
        // action that yields 4 * 10 / 100 = 0.4.
        if (value + modvalue > 100)
            {
            couvalue =  100 - value;
            }
        else
            {
            couvalue = modvalue;
            }
  
        // Mathf.Max keeps the result at 0 when value already exceeds 100 and couvalue turns
        // negative.
        float ret = Mathf.Max(getExperiencePerAction()*couvalue / 100,0);

        // During the Acariciar tutorial step the gain is halved.
        if(TutorialManager.GetCurrentTutorial()== TutorialSteps.Acariciar)
            {
            ret/=2;
            }

        return ret;
        }
    /// <summary>
    /// XP one action is worth at a level: the XP gap between this level and the next, divided by
    /// the number of actions that level is set to take.
    /// </summary>
    private float       getExperiencePerAction          (int level) 
        {

        float exp0      = this.getExperienciePerLevel(level);
        float exp1      = this.getExperienciePerLevel(level + 1);

        float needxp    = exp1 - exp0;

        // The action count grows as a power of the level. Example: base 10 actions, multiplier 0.5
        // and exponent 1 give round(10 * 0.5) = 5 at level 1, which the check below lifts back to
        // 10; level 4 gives 20.
        int total_actions = (int)Mathf.Round(gb_experience_total_actions * Mathf.Pow(level * gb_experience_actions_multiplier, gb_experience_actions_exponent));

        if(total_actions< gb_experience_total_actions)
            {
            total_actions = gb_experience_total_actions;
            }

        return needxp/total_actions;
        }

    /// <summary>
    /// Uses the selected character's level, or level 1 when none is selected, so calcXP works
    /// before a character is picked.
    /// </summary>
    private float       getExperiencePerAction()
        {
        if(currentChar!=null)
            {
            return getExperiencePerAction(currentChar.level);
            }
        return getExperiencePerAction(1);
        }


    /// <summary>
    /// Inverse of getExperienciePerLevel: finds the highest level whose threshold is at or below
    /// exp. Example with base 10, exponent 2, multiplier 1: the thresholds are 0, 10 and 40 for
    /// levels 1, 2 and 3. Exp 39 gives sqrt(3.9) ≈ 1.97, which truncates to 1, plus 1 = level 2.
    /// Exp 40 gives 2 + 1 = 3.
    /// </summary>
    public int          getLevel                        (float exp)
        {
        int lev = (int)(Mathf.Pow(exp / experience_base, 1 / experience_exponent) / experience_multiplier) + 1;
        // Keeps the result at level 1 or above.
        return Mathf.Max(1, lev);
        }

    /// <summary>
    /// XP equal to percent of the gap between lev and lev + 1. Example: thresholds 10 and 40 with
    /// percent 50 give 30 * 50 / 100 = 15.
    /// </summary>
    public float        getExperecienceLevelPercent     (int lev,int percent)
        {
        float exp0 = this.getExperienciePerLevel(lev);
        float exp1 = this.getExperienciePerLevel(lev + 1);

        return (exp1 - exp0) *percent/100f;
        }

    /// <summary>
    /// XP still missing between the selected character's xp and the threshold of lev + 1. It always
    /// reads currentChar, so lev should be that character's level, and the result goes negative
    /// once xp is already past that threshold.
    /// </summary>
    public float        getExperiencieToNextLevel       (int lev)
        {
        float exp1 = this.getExperienciePerLevel(lev + 1);

        return exp1-currentChar.xp;
        }


    /// <summary>
    /// Progress of the selected character through its current level, from 0 to 1. Mathf.InverseLerp
    /// clamps, so xp 25 between thresholds 10 and 40 gives 0.5, and xp beyond 40 gives 1.
    /// </summary>
    public float        getCurrentExpereciencePercent   ()
        {
        float exp0 = this.getExperienciePerLevel(currentChar.level);
        float exp1 = this.getExperienciePerLevel(currentChar.level + 1);

        return Mathf.InverseLerp(exp0, exp1, currentChar.xp);
        }

    /// <summary>
    /// Adds up the action counts for every level from level_init to level_end inclusive and prices
    /// each action at gb_early_slot_unlock. Unlike getExperiencePerAction, it applies no lower
    /// bound to each count. An empty range, with level_init above level_end, returns 0. Example:
    /// base 10, multiplier 0.5 and exponent 1 give 5 + 10 = 15 actions for levels 1..2.
    /// </summary>
    public int getMoneyToLevel(int level_init, int level_end)
        {
        int total_actions = 0;
        for (; level_init <= level_end; level_init++)
            {
            int actions = (int)Mathf.Round(gb_experience_total_actions * Mathf.Pow(level_init * gb_experience_actions_multiplier, gb_experience_actions_exponent));
            total_actions += actions;
            }

        return DAO.game_balance.gb_early_slot_unlock.value * total_actions;
        }

    /// <summary>
    /// XP needed to reach a level: ((lev - 1) * multiplier) ^ exponent * base, so level 1 starts at
    /// 0 for a positive exponent. Example with base 10, exponent 2, multiplier 1: level 3 needs 2^2
    /// * 10 = 40.
    /// </summary>
    public float        getExperienciePerLevel          (int lev)
        {
        return Mathf.Pow((lev - 1f) * experience_multiplier, experience_exponent) * experience_base;
        }


    /// <summary>
    /// Adds XP to any character after applying its bonus, then recomputes its level and handles a
    /// level-up. Nothing happens for a null character, for xp of 0 or less, or for a character
    /// already at or above gb_level_cap.
    /// </summary>
    public void         addXP                          (Ccharacters character, float xp)
        {
        if (character != null && xp > 0 && 
            character.level < DAO.game_balance.gb_level_cap.value)
            {
            float xp_bouns_value     = 1f;

            // The xp_bonus percentage applies only while a game mode exists; xp_bonus 20 turns 5
            // XP into 5 * 1.2 = 6.
            if(GameMode_Base.Get()!=null)
                xp_bouns_value = 1f + character.xp_bonus / 100f;

            TutorialSteps tutorial_step = TutorialManager.GetCurrentTutorial();

            // Until the tutorial is Complete, a gain is added only if the total stays below the
            // level-2 threshold. A gain that would reach it is dropped whole, not trimmed, so XP
            // gained during the tutorial cannot take a character past that threshold.
            if (tutorial_step != TutorialSteps.Complete)
                {
                if ((character.xp + xp * xp_bouns_value) < this.getExperienciePerLevel(2) && xp>0)
                    {
                    character.xp += xp * xp_bouns_value;
                    }
                }
            else
                {
                if (xp > 0)
                    {
                    float final_xp = xp * xp_bouns_value;
                    character.xp += final_xp;                 
                    }
                }

            int old_level=character.level;
            // The level is always derived from the total xp, so the stored level follows the xp
            // even when no gain was added above.
            character.level = this.getLevel(character.xp);

            // Level-up handling needs both the game mode and its ActionManager. Without them the
            // level still changes, but nothing is sent, tracked or flagged.
            if(GameMode_Base.Get()!=null && GameMode_Base.Get().ActionManager!=null && old_level< character.level)
                {
                Debug.Log("subimos de nivel , enviamos al server de manera asincrona la subida de nivel");
                // The request carries the xp truncated to int, together with the new level and the
                // current stage.
                ServerLevelUp  levelUpRequest  = new ServerLevelUp();
                levelUpRequest.acc             = (int)ServerRequests.UpgradeLevel;
                levelUpRequest.characterid     = character.id;
                levelUpRequest.xp              = (int)character.xp;
                levelUpRequest.level           = character.level;
                levelUpRequest.laststage       = character.stage;
                GameMode_Base.Get().ActionManager.SendToServerAsync(levelUpRequest);
                GameMode_Base.Get().DataManager.force_send_cloudsave = true;

                // Reads currentChar.id, so a character must be selected whenever a level-up
                // happens here.
                if (currentChar.id==character.id)
				    { 
                    Debug.Log("next level!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
                    nextlevel = true;
                    // The LevelUpTubiInfo preference records whether the TUBIINFO screen was
                    // closed ("true") or open ("false") when the level was gained.
                    if (GM.Get().IsScreenOpen(GUIType.TUBIINFO))
                        {
                        PlayerPrefs.SetString("LevelUpTubiInfo", "false");
                        Debug.Log("nextLevel, LevelUpTubiInfo false ->TubiInfo Open");
                        }
                    else
                        {
                        PlayerPrefs.SetString("LevelUpTubiInfo", "true");
                        Debug.Log("nextLevel, LevelUpTubiInfo true ->TubiInfo Closed");
                        }
                    }
                else
                    {
                    // For a character that is not selected, it is swapped into currentChar only
                    // for the evolveStage call, because evolveStage works on currentChar alone;
                    // the selected character is then restored.
                    Ccharacters active_char = currentChar;
                    currentChar = character;
                    evolveStage();
                    currentChar = active_char;
                    }
                //comprobamos si sbimos algun nivel en función del malaje y traer edficios nuevos
                DAO.account_map.checkNewLevelBuildings();

                //trackeamos level up
                Tracker.trackLevelUp(GameAnalyticsSDK.GAProgressionStatus.Complete, character.house, old_level);
                // Analytics mark the old level complete and the new level started, both under the
                // character's house.
                Tracker.trackLevelUp(GameAnalyticsSDK.GAProgressionStatus.Start, character.house, character.level);
                }

            // Only the selected character fires the CharacterXP event and the sound. The event
            // carries the current nextlevel flag, which may still be true from an earlier
            // level-up.
            if (currentChar!=null && currentChar.id == character.id)
                {
                GameMode_EventManager.TriggerEvent(new CharacterXP(nextlevel));
                // Gains of 0.1 XP or less play no sound, except during the Acariciar step.
                if ( xp > 0.1f || tutorial_step == TutorialSteps.Acariciar)
                    {
                    SoundManager.instance.PlaySoundXpWaitForSeconds(1f);
                    }
                }
            }
        }



    /// <summary>
    /// Sets the stage of currentChar only when its level exactly equals an evolve threshold:
    /// evolve_2 gives stage 3, evolve_3 stage 4 and evolve_4 stage 5. Any other level, or any call
    /// without a game mode, leaves the stage unchanged, so a jump past a threshold does not change
    /// it here.
    /// </summary>
    public void    evolveStage()
        {
        if (GameMode_Base.Get()!=null)
            {
            if (currentChar.level == DAO.game_balance.gb_evolve_2.value)
                {
                currentChar.stage = 3;
                }
            else if (currentChar.level == DAO.game_balance.gb_evolve_3.value)
                {
                currentChar.stage = 4;
                }
            else if (currentChar.level == DAO.game_balance.gb_evolve_4.value)
                {
                currentChar.stage = 5;
                }
            }

        }

    /// <summary>
    /// Derives currentChar's stage from its level by range: below evolve_2 is stage 2, below
    /// evolve_3 stage 3, below evolve_4 stage 4, and evolve_4 or above stage 5. Does nothing
    /// without a game mode.
    /// </summary>
    public void    setStage()
        {
        if (GameMode_Base.Get() != null)
            {
            if (currentChar.level == 1)
                {
                currentChar.stage = 1;
                }

            if (currentChar.level < DAO.game_balance.gb_evolve_2.value)
                {
                currentChar.stage = 2;
                }

            else if (currentChar.level< DAO.game_balance.gb_evolve_3.value)
                {
                currentChar.stage = 3;
                }
            else if (currentChar.level < DAO.game_balance.gb_evolve_4.value)
                {
                currentChar.stage = 4;
                }
            else if (currentChar.level< DAO.game_balance.gb_evolve_5.value)
                {
                currentChar.stage = 5;
                }
            else
                {
                currentChar.stage = 5;
                }
            }

        }

    /// <summary>
    /// Pays out a character's piggy bank when it is full enough. Returns true on payout, and false
    /// otherwise, including for an unknown id.
    /// </summary>
    public bool grindPiggyBankMoney(int _char_id)
        {
        Ccharacters c = getByid(_char_id);
        if (c != null)
            {

            int proactivity_anim_value  = DAO.game_balance.gb_proactivity_anim_poor.value;
            // The limit comes from the best bedroom toy of the selected character and stays 0 when
            // that character has none.
            Ccharacter_deco cd          = DAO.character_deco.getBetterBedroomToy(currentChar.id);
            float limit                 = 0;
            if(cd != null)
            {
                Cdeco_items item            = DAO.deco_items.getByid(cd.item_id);
                limit                       = item.Smoney_limit;
            }

            // During the Sleep tutorial step the coins are zeroed before the check.
            if (TutorialManager.GetCurrentTutorial() == TutorialSteps.Sleep)
                {
                c.piggybank_coins = 0;
                }

            // Fill level as a rounded percentage. Example: 45 coins against a limit of 60 give 75.
            int percentComplete         = (int)Mathf.Round(100 * (float)c.piggybank_coins / (float)limit);

            Debug.Log("piggybank_coins: " + c.piggybank_coins + "piggy_limit "+ limit + " percentComplete "+ percentComplete);

            // At or above gb_proactivity_anim_poor, the whole coin amount, truncated to int, goes
            // to soft currency under the character's house and is reported to the server.
            if (percentComplete >= proactivity_anim_value)
                {
                int money = (int)c.piggybank_coins;

                DAO.accounts.addSoftCurrency(money, CurrencyItemType.piggyBank, "house_" + c.house, true);

                GameMode_Base.Get().DataManager.sendRewardToServer(money, "Pig");
                
                return true;
                }
            else
                {
                //abrimos la ventana y la estrella flamea
                GM.Get().ShowGUI(GUIType.PROACTIVITY);
                // Below the threshold the PROACTIVITY screen is opened instead of paying.
                return false;
                }
            }
        else
            {
            return false;
            }
        }

    /// <summary>
    /// Runs the same fullness test as grindPiggyBankMoney without paying or opening a screen. It
    /// still zeroes the coins during the Sleep tutorial step.
    /// </summary>
    public bool ispiggyAvaible(int _char_id)
        {
        Ccharacters c = getByid(_char_id);
        if (c != null)
            {

            int proactivity_anim_value = DAO.game_balance.gb_proactivity_anim_poor.value;
            Ccharacter_deco cd = DAO.character_deco.getBetterBedroomToy(currentChar.id);
            float limit = 0;
            if (cd != null)
            {
                Cdeco_items item = DAO.deco_items.getByid(cd.item_id);
                limit = item.Smoney_limit;
            }
            if (TutorialManager.GetCurrentTutorial() == TutorialSteps.Sleep)
                {
                c.piggybank_coins = 0;
                }
            int percentComplete = (int)Mathf.Round(100 * (float)c.piggybank_coins / (float)limit);

            if (percentComplete >= proactivity_anim_value)
                {
                return true;
                }
            else
                {
                return false;
                }
            }
        else
            {
            return false;
            }
        }


    /// <summary>
    /// Creates and stores a character for the user's account, plus its dependent records, and
    /// returns the new id. It returns 0 without creating anything only when the account already has
    /// more than five characters, so a sixth can still be made.
    /// </summary>
    public int createNewCharacter(int id_youtuber,int house, int default_id=0)
        {
        if (fillByaccounts_id(DAO.accounts.userAccount.id).Count > 5) return 0;
        
        //extraemos el youtuber
        Cyoutuber_list you                      = DAO.youtuber_list.getByid(id_youtuber);

        //creamos el personaje
        Ccharacters     rt                      = new Ccharacters();
                        // default_id 0 lets save assign the next free id; a non-zero id is kept
                        // and moves the counter past it.
                        rt.id                   = default_id;
                        rt.name                 = you.name;
                        rt.xp                   = 0;
                        rt.lastlogin            = 0;
                        rt.level                = 1;
                        rt.stage                = 1;
                        rt.complexion           = you.base_body;
                        // All need stats start at the midpoint, 50.
                        rt.happiness            = 50f;
                        rt.hunger               = 50f;
                        rt.hygiene              = 50f;
                        rt.bladder              = 50f;
                        rt.fatigue              = 50f;
                        rt.wellness             = 50f;
                        rt.sleeping             = 0;
                        rt.sleepingstarttime    = 0;
                        rt.youtubers_list_id    = id_youtuber;
                        rt.accounts_id          = DAO.accounts.userAccount.id;
                        rt.piggybank_coins      = 0;
                        rt.house                = house;

        // Saving comes first because autoincrement fills rt.id, and every dependent record below
        // is keyed on it.
        save(rt);

        Debug.Log ("personaje guardado en casa "+house +" complexion="+rt.complexion);

        //creamos la tabla dependiente
        //create basic bedroom toy for this character
        DAO.character_deco.createCharDefaultDeco(rt.id);
        //create deafult dress for this character
        DAO.character_dress.createCharDefaultDress(rt.id, rt.youtubers_list_id);
        //crea una carta nivelo 1 para nueva youtuber en mazo del jugador.
        DAO.account_cards.createYoutuberCard(rt.youtubers_list_id);
        // The dependent data follows in a fixed order: bedroom toy, default dress, a card for the
        // youtuber, a deck, then chests.
        DAO.account_deck.createDefaultDeck(rt.id,id_youtuber);
        DAO.chests.CreateDefaultChests();

        // The player status reloads its character list so that it includes the new record.
        GameMode_Base.Get().PlayerStatus.LoadChars();

        //Track House user level
        Tracker.trackLevelUp(GameAnalyticsSDK.GAProgressionStatus.Start, house,1);

        //send Track new acquired youtuber
        Tracker.trackEvent("Tubi", "New", you.name, (float)house);

        return rt.id;
        }

    /// <summary>
    /// Picks one of five mood faces: proactivity / 25 is rounded, clamped to 0..4 and shifted to
    /// 1..5. Example: 70 / 25 = 2.8 rounds to 3, giving face 4; any value of 100 or more gives face
    /// 5.
    /// </summary>
    public Sprite GetCharacterMoodFaceIcon(float proactivity)
        {
        int faceIDIndex = Mathf.RoundToInt(proactivity / 25);
        faceIDIndex = Mathf.Clamp(faceIDIndex, 0, 4) + 1;
        // Builds the path from the folder of the first mood sprite plus the numbered name;
        // Resources.Load returns null when no sprite exists there.
        string loadPath = Path.GetDirectoryName(TSResources.MoodFaces.sprite_common_face_mood_01.Path) + "/sprite_common_face_mood_0" + faceIDIndex;
        return Resources.Load<Sprite>(loadPath);
        }

    /// <summary>
    /// Health is the youtuber's base_health, plus half the level in integer division, plus the
    /// addinfluence of every equipped dress item. Example: base 100, level 7 and items worth +5 and
    /// +2 give 100 + 3 + 7 = 110.
    /// </summary>
    public int getCharacterHealth(Ccharacters character)
        {

        Cyoutuber_list  youtuber_info    = DAO.youtuber_list.getByid(character.youtubers_list_id);
        int rt                           = youtuber_info.base_health;

        //EQUIPACION-----RESISTANCIA

        rt += character.level /2;
        
        Dictionary<DressFamily, Cdress_items>   dressEquiped = DAO.character_dress.fillDictionaryDressEquiped(character.id);


        foreach (Cdress_items dress in dressEquiped.Values)
            {
            rt += dress.addinfluence;
            }

        return rt;
        }

    public int getHealthBonus(Ccharacters character)
        {
        return 0;
        }

    /// <summary>
    /// Average fatigue_zero_time over all characters. With no characters it divides 0 by 0 in float
    /// and returns NaN.
    /// </summary>
    public float getTimeWithOutSleep()
        {
        List<Ccharacters> lista = this.fill();
        float time = 0;
        for (int i = 0; i < lista.Count; i++)
            {
            time += lista[i].fatigue_zero_time;
            }
        return time / lista.Count;
        }


    /// <summary>
    /// Empties the store and the cached list but keeps the id counter and currentChar.
    /// </summary>
    public  void    clear()
        {
        datos.Clear();
        listaDatos = null;
        }

                            
    /// <summary>
    /// Adds each record through save, so ids are assigned or the counter advanced as in
    /// autoincrement; a null table is ignored.
    /// </summary>
    public void load(List<Ccharacters> tabla)
        {
        if (tabla == null) return;
        foreach (Ccharacters obj in tabla)
            {
            save(obj);
            }
        }
  //--------------------------------------------------------

    private void autoincrement(Ccharacters o)
        {
        // Id 0 means unassigned and takes the counter's next value; an explicit id at or above the
        // counter moves the counter past it. Example: with the counter at 1, loading id 5 and then
        // id 0 gives the second record id 6 and leaves the counter at 7.
        if (o.id == 0)
            {
            o.id = au++;
            }
       else if (o.id >=au)
            {
            au = o.id+1;
            }
        }

    /// <summary>
    /// Inserts or replaces by id, so a record whose id is already present overwrites the stored
    /// one.
    /// </summary>
    public  void save(Ccharacters o)
        {
                autoincrement(o);
                datos[o.id] = o;
                listaDatos = null;
        }

    /// <summary>
    /// Removes by id only. It returns false for an unknown id and does not touch currentChar.
    /// </summary>
    public bool Delete(Ccharacters o)
        {
                if (datos.ContainsKey(o.id))
                    {
                    datos.Remove(o.id);
                    listaDatos = null;
                    return true;
                    }
                else
                    {
                    return false;
                    }
        }
    /// <summary>
    /// Null when the id is not stored.
    /// </summary>
    public  Ccharacters getByid(int _pk)
            {
                Ccharacters rt = null;
                datos.TryGetValue(_pk, out rt);
                return rt;
            }
    /// <summary>
    /// Returns the same cached list on every call until a save, Delete or clear. Changes a caller
    /// makes to that list stay in it until then.
    /// </summary>
    public  List<Ccharacters> fill()
            {
                if (listaDatos == null)
                    {
                    listaDatos = datos.Values.ToList<Ccharacters>();
                    }
                return listaDatos;
                
            }
        
    /// <summary>
    /// Each getBy method scans the dictionary and returns the first matching record, or null if
    /// none match. When several records match, the one returned follows the dictionary's
    /// enumeration order.
    /// </summary>
    public  Ccharacters getByname(string _name)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.name == _name)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    /// <summary>
    /// Float fields are matched with exact ==, so a value that differs only by rounding does not
    /// match.
    /// </summary>
    public  Ccharacters getByxp(float _xp)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.xp == _xp)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getBylastlogin(int _lastlogin)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.lastlogin == _lastlogin)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getBylevel(int _level)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.level == _level)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getBystage(int _stage)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.stage == _stage)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getBycomplexion(int _complexion)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.complexion == _complexion)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getByhappiness(float _happiness)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.happiness == _happiness)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getByhunger(float _hunger)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.hunger == _hunger)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getByhygiene(float _hygiene)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.hygiene == _hygiene)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getBybladder(float _bladder)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.bladder == _bladder)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getByfatigue(float _fatigue)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.fatigue == _fatigue)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getBysleeping(int _sleeping)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.sleeping == _sleeping)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getBysleepingstarttime(long _sleepingstarttime)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.sleepingstarttime == _sleepingstarttime)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getByyoutubers_list_id(int _youtubers_list_id)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.youtubers_list_id == _youtubers_list_id)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    /// <summary>
    /// Returns just one of possibly several characters on the same account; fillByaccounts_id
    /// returns them all.
    /// </summary>
    public  Ccharacters getByaccounts_id(int _accounts_id)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.accounts_id == _accounts_id)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getBypiggybank_coins(float _piggybank_coins)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.piggybank_coins == _piggybank_coins)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getByhouse(int _house)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.house == _house)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getByhealth(float _health)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.health == _health)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getBynumVictories(int _numVictories)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.numVictories == _numVictories)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getBywellness(float _wellness)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.wellness == _wellness)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getBylast_bladder_reward(long _last_bladder_reward)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.last_bladder_reward == _last_bladder_reward)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getBylast_happiness_reward(long _last_happiness_reward)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.last_happiness_reward == _last_happiness_reward)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getBylast_hygiene_reward(long _last_hygiene_reward)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.last_hygiene_reward == _last_hygiene_reward)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getBylast_fatigue_reward(long _last_fatigue_reward)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.last_fatigue_reward == _last_fatigue_reward)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getBylast_hunger_reward(long _last_hunger_reward)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.last_hunger_reward == _last_hunger_reward)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getByfatigue_zero_time(long _fatigue_zero_time)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.fatigue_zero_time == _fatigue_zero_time)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getBylast_needblocker_video(long _last_needblocker_video)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.last_needblocker_video == _last_needblocker_video)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }

    public  Ccharacters getByxp_bonus(int _xp_bonus)
            {
                foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.xp_bonus == _xp_bonus)
                        {
                        return item.Value;
                        }
                    }
            return null;
             }
        
        
    
    /// <summary>
    /// Each fillBy method builds a new list of every matching record on each call, empty when none
    /// match. Unlike fill, the result is not cached.
    /// </summary>
    public  List<Ccharacters> fillByname(string _name)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.name == _name)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    /// <summary>
    /// Uses exact float equality, as in getByxp.
    /// </summary>
    public  List<Ccharacters> fillByxp(float _xp)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.xp == _xp)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillBylastlogin(int _lastlogin)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.lastlogin == _lastlogin)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillBylevel(int _level)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.level == _level)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillBystage(int _stage)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.stage == _stage)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillBycomplexion(int _complexion)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.complexion == _complexion)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillByhappiness(float _happiness)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.happiness == _happiness)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillByhunger(float _hunger)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.hunger == _hunger)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillByhygiene(float _hygiene)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.hygiene == _hygiene)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillBybladder(float _bladder)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.bladder == _bladder)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillByfatigue(float _fatigue)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.fatigue == _fatigue)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillBysleeping(int _sleeping)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.sleeping == _sleeping)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillBysleepingstarttime(long _sleepingstarttime)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.sleepingstarttime == _sleepingstarttime)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillByyoutubers_list_id(int _youtubers_list_id)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.youtubers_list_id == _youtubers_list_id)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    /// <summary>
    /// createNewCharacter counts this list to enforce its character limit.
    /// </summary>
    public  List<Ccharacters> fillByaccounts_id(int _accounts_id)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.accounts_id == _accounts_id)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillBypiggybank_coins(float _piggybank_coins)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.piggybank_coins == _piggybank_coins)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

   public  List<Ccharacters> fillByhouse(int _house)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.house == _house)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillByhealth(float _health)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.health == _health)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillBynumVictories(int _numVictories)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.numVictories == _numVictories)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillBywellness(float _wellness)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.wellness == _wellness)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillBylast_bladder_reward(long _last_bladder_reward)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.last_bladder_reward == _last_bladder_reward)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillBylast_happiness_reward(long _last_happiness_reward)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.last_happiness_reward == _last_happiness_reward)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillBylast_hygiene_reward(long _last_hygiene_reward)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.last_hygiene_reward == _last_hygiene_reward)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillBylast_fatigue_reward(long _last_fatigue_reward)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.last_fatigue_reward == _last_fatigue_reward)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillBylast_hunger_reward(long _last_hunger_reward)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.last_hunger_reward == _last_hunger_reward)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillByfatigue_zero_time(long _fatigue_zero_time)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.fatigue_zero_time == _fatigue_zero_time)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillBylast_needblocker_video(long _last_needblocker_video)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.last_needblocker_video == _last_needblocker_video)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }

    public  List<Ccharacters> fillByxp_bonus(int _xp_bonus)
            {
                 List<Ccharacters> resultados = new List<Ccharacters>();
                 foreach (KeyValuePair<int, Ccharacters> item in datos)
                    {
                    if (item.Value.xp_bonus == _xp_bonus)
                        {
                        resultados.Add(item.Value);
                        }
                    }
            return resultados;
             }
        

    /// <summary>
    /// Static, so one flag is shared by every instance of this class.
    /// </summary>
    public static bool blocked = false;
    }
}
