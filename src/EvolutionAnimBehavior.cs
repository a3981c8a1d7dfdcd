/*
 * Runs when an evolution animation state exits. In gameplay it advances the saved character's
 * stage and rebuilds the player; otherwise it advances a preview customizer found on the
 * animator's parent. Either way it then spawns the particle and, if the level-up screen is open,
 * rebuilds that screen's character one stage further.
 */
using UnityEngine;

public class EvolutionAnimBehavior : StateMachineBehaviour
{
    public GameObject particle;
    protected GameObject clone;

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex){
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {

        //Actualizar el CharacterCustomizer principal con el siguiente stage
        if (GameMode_Base.Get() != null) {
            // The stage is chosen by matching the current level to the evolve thresholds:
            // gb_evolve_2 gives 3, gb_evolve_3 gives 4 and gb_evolve_4 gives 5. A level that
            // matches none leaves the stage unchanged before the rebuild.
            if (DB.DAO.characters.currentChar.level == DB.DAO.game_balance.gb_evolve_2.value)
            {
                DB.DAO.characters.currentChar.stage = 3;
            }
            else if (DB.DAO.characters.currentChar.level == DB.DAO.game_balance.gb_evolve_3.value)
            {
                DB.DAO.characters.currentChar.stage = 4;
            }
            else if (DB.DAO.characters.currentChar.level == DB.DAO.game_balance.gb_evolve_4.value)
            {
                DB.DAO.characters.currentChar.stage = 5;
            }

            GameMode_Base.Get().Player.InstantiateCosmetics();
            GameMode_Base.Get().Player.anim_manager.EndEvolution();
        }
        else {
            //Actualizar el Custom del UI
            CharacterCustomizer customizer = animator.transform.parent.GetComponent<CharacterCustomizer>();
            if(customizer != null) {
                // The stage is raised before Init so the rebuild uses it; Evolution_in then plays
                // the return animation.
                customizer.stage = customizer.stage+1;
                customizer.Init();
                animator.SetTrigger("Evolution_in");
            }
        }

        clone =  Instantiate(particle, animator.rootPosition, Quaternion.identity);

        if (GM.Get().IsScreenOpen(TubiEnums.GUIType.UPGRADELEVEL)){
            //Resetear personaje 1 stage más
            TubiOnCamera tubi=  GM.Get().GetGUI(TubiEnums.GUIType.UPGRADELEVEL).screen.GetComponent<UILevelUp>().tubi.GetComponent<TubiOnCamera>();
            // The new stage is one past the level-up character's current stage, with the same
            // complexion; EndEvolution then triggers Evolution_in on the rebuilt rig.
            TubiEnums.CharStage newStage = (TubiEnums.CharStage)((int)tubi.cosmetics_manager.customizer.stage + 1);
            TubiEnums.CharComplexion complex = tubi.cosmetics_manager.customizer.complexion;

            tubi.CreateNewChar(GM.Get().GetGUI(TubiEnums.GUIType.UPGRADELEVEL).screen.GetComponent<UILevelUp>().youtubi
                , newStage, complex
                , GM.Get().GetGUI(TubiEnums.GUIType.UPGRADELEVEL).screen.GetComponent<UILevelUp>().dressitems);

            tubi.EndEvolution();
        }
        
    }

}
