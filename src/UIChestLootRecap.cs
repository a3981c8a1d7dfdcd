/*
 * Builds a reward summary. Each Init call clones recapBox under parent, fills it and queues it;
 * ShowRecap then activates the queued boxes one by one and finally enables closing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class UIChestLootRecap : MonoBehaviour {
	public GameObject recapBox;
	public RectTransform parent;
	public Button closeButton;
	public Image closeImage;

	/// <summary>
	/// Holds the boxes waiting for ShowRecap. It is cleared once they are shown, so a second
	/// ShowRecap reveals nothing until more Init calls add boxes.
	/// </summary>
	List<UIChestLootRecapBox> list = new List<UIChestLootRecapBox> ();

	public void InitSoft(int quantity)
	{
		GameObject go = Instantiate (recapBox, new Vector3 (0, 0, 0), Quaternion.identity);
		go.transform.SetParent (parent, false);
		go.GetComponent <UIChestLootRecapBox> ().InitSoft (quantity);
		list.Add (go.GetComponent <UIChestLootRecapBox> ());
	}

	public void InitHard(int quantity)
	{
		GameObject go = Instantiate (recapBox, new Vector3 (0, 0, 0), Quaternion.identity);
		go.transform.SetParent (parent, false);
		go.GetComponent <UIChestLootRecapBox> ().InitHard (quantity);
		list.Add (go.GetComponent <UIChestLootRecapBox> ());
	}

	public void InitMaterial(int quantity, Sprite image)
	{
		GameObject go = Instantiate (recapBox, new Vector3 (0, 0, 0), Quaternion.identity);
		go.transform.SetParent (parent, false);
		go.GetComponent <UIChestLootRecapBox> ().InitMaterial (quantity, image);
		list.Add (go.GetComponent <UIChestLootRecapBox> ());
	}

	public void InitCard(int quantity, Sprite image, Sprite frame, int quality)
	{
		GameObject go = Instantiate (recapBox, new Vector3 (0, 0, 0), Quaternion.identity);
		go.transform.SetParent (parent, false);
		go.GetComponent <UIChestLootRecapBox> ().InitCard (quantity, image, frame, quality);
		list.Add (go.GetComponent <UIChestLootRecapBox> ());
	}

	public void ShowRecap()
	{
		StartCoroutine (DelayShowRecap ());
	}

	/// <summary>
	/// Fades all sounds over 0.5 s, then reveals a box every 0.2 s with a sound. With 4 boxes,
	/// closing becomes possible after 0.5 + 4 × 0.2 = 1.3 s.
	/// </summary>
	IEnumerator DelayShowRecap()
	{
		SoundManager.instance.FadeOutAllSounds (0.5f);
		yield return new WaitForSeconds (0.5f);
		for (int i = 0; i < list.Count; i++)
		{
			list [i].gameObject.SetActive (true);
			SoundManager.playSound ("deck_card_change", 0);
			yield return new WaitForSeconds (0.2f);
		}
		list.Clear ();
		closeImage.enabled = true;
		closeButton.interactable = true;
	}
}
