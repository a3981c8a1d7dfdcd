/*
 * Plays the level-up sequence: entering hides the home, HUD, info and kitchen panels, and either
 * starts the egg's evolution at level 1 or shows the level-up screen for other levels. A
 * transformation flag set on entry makes OnUpdate call DoTransform after timeToTransform; only at
 * level 1 does this hatch the egg and start an ending phase in which EndTransform runs every frame
 * for timeToEndTransform seconds before, below level 5, the house moves to the playroom. Entry
 * also decides whether the idle state shows a review popup, and OnExit undoes the GUI changes and
 * closes the pending level-up.
 */
using UnityEngine;
using System;

using BestHTTP.JSON;
using TubiEnums;

public class StateLevelUp : BaseLogedState
{
    public static string Name; 
    /// <summary>
    /// Time.time at the start of the current phase; both phase timers measure from it.
    /// </summary>
    private float lastTimeChange = 0;

    /// <summary>
    /// isTransformation waits timeToTransform seconds before DoTransform, then
    /// isEndingTransformation keeps reapplying animation layers for timeToEndTransform seconds.
    /// </summary>
    private bool isTransformation = false;
    private bool isEndingTransformation = false;
    private float timeToTransform = 0.5f;
    private float timeToEndTransform = 3f;


    public StateLevelUp()
    {        
        Name = "LevelUp";
        Priority = 1;
        Reset();
    }

    public override void Reset(){  
        Locked = false;
        BlocksPopUps = false;
    }

    public override void Init(AnimationManager _manager)
    {
        base.Init(_manager);
        GameMode_EventManager.AddListener<AnimatorEvent>(OnAnimatorEvent);
    }

    void OnDestroy(){
        GameMode_EventManager.RemoveListener<AnimatorEvent>(OnAnimatorEvent);        
    }
    void OnAnimatorEvent(AnimatorEvent e) { 
    } 

    public override void OnEnter()
    {
        base.OnEnter(); 

        Debug.Log("LEVEL UP!!!!!!!!");

        SoundManager.setCurrentMusic("level_up", null);
       
        GM.Get().DisableGUI(GUIType.HUD);
        GM.Get().DisableGUI(GUIType.HOME);
        GM.Get().DisableGUI(GUIType.TUBIINFO);      
        GM.Get().DisableGUI(GUIType.KITCHEN);

        // Level 1 here is the egg stage: the evolution animation starts and no level-up screen is
        // shown.
        if(DB.DAO.characters.currentChar.level == 1)
        {
            m_anim_manager.StartEvolution();
            lastTimeChange = Time.time;
            isTransformation = true;
        }      
        else if(DB.DAO.characters.currentChar.level != 1)
        {
            // The screen is given the previous level; reaching level 4 passes 3.
            GM.Get().GetGUI(GUIType.UPGRADELEVEL).screen.GetComponent<UILevelUp>().setCurrentLevel(DB.DAO.characters.currentChar.level-1);
            GM.Get().ShowGUI(GUIType.UPGRADELEVEL);

            // At an evolve level from the game balance data the transformation timer is armed, but
            // DoTransform only clears the flag for levels other than 1.
            if (DB.DAO.characters.currentChar.level == 1 
            || DB.DAO.characters.currentChar.level == DB.DAO.game_balance.gb_evolve_2.value
            || DB.DAO.characters.currentChar.level == DB.DAO.game_balance.gb_evolve_3.value
            || DB.DAO.characters.currentChar.level == DB.DAO.game_balance.gb_evolve_4.value)
            {                
                lastTimeChange = Time.time;
                isTransformation = true;
            }  
                  
        }

        // Before the tutorial is complete the temporary tutorial message is hidden during the
        // level-up; OnExit shows it again.
        TutorialSteps actual = TutorialManager.GetCurrentTutorial();                

        if (actual != TutorialSteps.Complete)
        {
            CanvasLoader canvasLoader = GM.Get().GetGUI(GUIType.TUTORIALMESSAGE);

            if (canvasLoader != null)
            {    
                canvasLoader.screen.GetComponent<UITutorialBocadillo>().HideTempMessage();            
                
            }
        }

        // Review popup rule, checked in order: levels 3 to 12, any evolve level, then any odd
        // level. Example: level 2 gets no popup unless it is an evolve level, 13 gets one as an
        // odd level, and 14 only if it is an evolve level.
        int level = DB.DAO.characters.currentChar.level;
        if (level < 13 && level > 2)
        {
            StateIdle.showReviewPopup = true;
        }
        else if (level == DB.DAO.game_balance.gb_evolve_2.value || level == DB.DAO.game_balance.gb_evolve_3.value || level == DB.DAO.game_balance.gb_evolve_4.value)
        {
            StateIdle.showReviewPopup = true;
        }
        else if (level % 2 != 0)
        {
            StateIdle.showReviewPopup = true;
        }
    }

    public override void OnUpdate (float dt)
    {
        if(isTransformation)
        {
            if(Time.time - lastTimeChange > timeToTransform)
            {
                DoTransform();
            }
        }
        else
        {
            if(isEndingTransformation)
            {
                // EndTransform is called on every frame of the ending phase, not once, until the
                // timer below expires.
                EndTransform();
                if(Time.time - lastTimeChange > timeToEndTransform)
                {
                    isEndingTransformation = false;
                    
                    if (DB.DAO.characters.currentChar.level < 5)
                    {
                        HouseController houseController = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));
                        houseController.ChangeRoom( TubiEnums.RoomType.Playroom);
                    }
                }
            }
        }
        // Runs every frame whatever the phase: while the bathroom is the current room the HUD,
        // home and info panels are kept hidden.
        HouseController house = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));
        if(house.currentRoom == RoomType.Bathroom)
        {
            GM.Get().DisableGUI(GUIType.HUD);
            GM.Get().DisableGUI(GUIType.HOME);
            GM.Get().DisableGUI(GUIType.TUBIINFO);
        }
    }

    void DoTransform()
    {
        // Hatching: the stage becomes 2, cosmetics are created, the egg-breaking effect plays and
        // the tutorial moves to its Start step.
        if (DB.DAO.characters.currentChar.level == 1)
        {
            DB.DAO.characters.currentChar.stage = 2;
            Debug.Log("huevoooo!");
            GameMode_Base.Get().Player.InstantiateCosmetics();
            GameMode_Base.Get().Player.charCustom.BreakEgg();
            TutorialManager.MoveToNextStep(TutorialSteps.Start);
        }


        isTransformation = false;
        if (DB.DAO.characters.currentChar.level == 1)
        {
            isEndingTransformation = true;
            lastTimeChange = Time.time;
        }
    }

    void EndTransform()
    {
        Debug.Log("endtransform");

        // Animation layers are reapplied on the player character and, while the level-up screen is
        // open, on the character shown in it.
        if (GameMode_Base.Get() != null && GameMode_Base.Get().Player != null && GameMode_Base.Get().Player.charCustom != null)
        {
            GameMode_Base.Get().Player.charCustom.SetAnimationLayers();
        }

        if (GM.Get().IsScreenOpen(GUIType.UPGRADELEVEL))
        {
            GM.Get().GetGUI(GUIType.UPGRADELEVEL).GetComponent<UILevelUp>().tubi.GetComponent<TubiOnCamera>().cosmetics_manager.customizer.SetAnimationLayers();
        }
    }    

    public override void OnExit()
    {
        Debug.Log("saliendo !");
        base.OnExit();

        // The character model held by the level-up screen is destroyed on exit.
        if (GM.Get().GetGUI(GUIType.UPGRADELEVEL).screen.GetComponent<UILevelUp>().tubi != null)
        {
            UnityEngine.Object.Destroy(GM.Get().GetGUI(GUIType.UPGRADELEVEL).screen.GetComponent<UILevelUp>().tubi);
        }

        TutorialSteps actual = TutorialManager.GetCurrentTutorial();                

        if (actual != TutorialSteps.Complete)
        {
            CanvasLoader canvasLoader = GM.Get().GetGUI(GUIType.TUTORIALMESSAGE);

            if (canvasLoader != null)
            {    
                canvasLoader.screen.GetComponent<UITutorialBocadillo>().ShowMessage();                
            }
        }
        else
        {
            // With the tutorial complete, the idea bubble's instantiated flag is cleared instead.
            UIBocadilloIdea.isInstantiated = false;
        }

        // Clearing nextlevel and sending CharacterXP(false) closes the pending level-up before the
        // home panels return.
        DB.DAO.characters.nextlevel = false;

        GameMode_EventManager.TriggerEvent(new CharacterXP(false));

		GM.Get().DisableGUI(GUIType.UPGRADELEVEL);

		GM.Get().ShowGUI(GUIType.TUBIINFO);
		GM.Get().ShowGUI(GUIType.HUD);
		GM.Get().ShowGUI(GUIType.HOME);
        HouseController house = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));

        // Leaving a level-up to level 6 while in the kitchen moves the house to the playroom and
        // refreshes the needs visuals on the info panel.
        if (house != null 
        && house.currentRoom == RoomType.Kitchen 
        && DB.DAO.characters.currentChar.level == 6)
        {
            house.ChangeRoom( TubiEnums.RoomType.Playroom);
            GM.Get().GetGUI(GUIType.TUBIINFO).screen.GetComponent<UITubiInfo>().EstadosVisualesDeNeeds();   
        }
    }

    public override void ManageEvent(BaseEvent eEvent)
    {
        base.ManageEvent(eEvent);
    }

    public override string GetName()
    {
        return Name;
    } 
}
