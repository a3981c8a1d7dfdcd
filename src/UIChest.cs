/*
 * Forwards a chest's animation steps: AnimShowItem asks the UIChestLoot passed to Init for its
 * next reward, and AnimReadyItem fires Jump.
 */
using UnityEngine;

public class UIChest : MonoBehaviour {
	
	[Header("Animator")]
	public Animator animItem;
	UIChestLoot parent;

	void Awake()
	{
		animItem = GetComponent<Animator> ();
	}

	public void AnimShowItem()
	{
		parent.ShowNextReward ();
	}

	public void AnimReadyItem()
	{
		GetComponent<Animator> ().SetTrigger ("Jump");
	}

	public void Init(UIChestLoot _parent)
	{
		animItem = GetComponent<Animator> ();
		parent = _parent;
	}
}
