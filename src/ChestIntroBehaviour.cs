using UnityEngine;

/// <summary>
/// When the chest intro animation state exits, the loot screen opens the chest.
/// </summary>
public class ChestIntroBehaviour : StateMachineBehaviour {

	// OnStateExit is called before OnStateExit is called on any state inside this state machine
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {

        ((UIChestLoot)GM.Get().GetGUI(TubiEnums.GUIType.CHESTLOOT).screen).GetComponent<UIChestLoot>().OpenChest();
	}

	
}
