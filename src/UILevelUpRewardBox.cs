/*
 * A single reward tile on the level-up screen. Init dispatches on the levelupbox type to one of
 * six setup methods; each writes its own text and activates its own container while hiding the
 * other five. Enabling the tile plays the reward sound and fires the ShowReward trigger, so
 * UILevelUp creates tiles inactive and activates each one when it should appear.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class UILevelUpRewardBox : MonoBehaviour
{
	[SerializeField]
	private Animator anim;

	[Header("Soft Box")]
	public GameObject softBox;

	public TextMeshProUGUI softText;

	[Header("Hard Box")]
	public GameObject hardBox;

	public TextMeshProUGUI hardText;

	[Header("Dress Box")]
	public GameObject dressBox;

	public TextMeshProUGUI dressText;

	[Header("Food Box")]
	public GameObject foodBox;

	public TextMeshProUGUI foodText;

	[Header("Card Box")]
	public GameObject cardBox;

	public TextMeshProUGUI cardText;

	[Header("Tubi Box")]
	public GameObject tubiBox;

	public TextMeshProUGUI tubiText;

	private List<int> rewards_to_activate;

	private float advance_time;

	/// <summary>
	/// Runs on every activation, so re-enabling a tile replays both the sound and the animation.
	/// </summary>
	private void OnEnable()
	{
		PlaySoundReward();
		anim.SetTrigger("ShowReward");
	}

	public void PlaySoundReward()
	{
		SoundManager.playSound("chest_reward_common", 0f);
	}

	/// <summary>
	/// Soft and hard boxes show quantity and ignore text; the other four show text and ignore
	/// quantity. A type outside these six leaves every container unchanged.
	/// </summary>
	public void Init(string text, int quantity, TubiEnums.levelupbox type)
	{
		switch (type)
		{
		case TubiEnums.levelupbox.soft:
			InitSoft(quantity);
			break;
		case TubiEnums.levelupbox.hard:
			InitHard(quantity);
			break;
		case TubiEnums.levelupbox.dress:
			InitDress(text);
			break;
		case TubiEnums.levelupbox.food:
			InitFood(text);
			break;
		case TubiEnums.levelupbox.card:
			InitCard(text);
			break;
		case TubiEnums.levelupbox.tubi:
			InitUnlockTubi(text);
			break;
		}
	}

	/// <summary>
	/// Each setup method sets all six containers, so a reused tile never shows two kinds at once.
	/// Example: InitSoft(250) writes "250" to softText.
	/// </summary>
	private void InitSoft(int quantity)
	{
		softText.text = quantity.ToString();
		hardBox.SetActive(value: false);
		softBox.SetActive(value: true);
		tubiBox.SetActive(value: false);
		dressBox.SetActive(value: false);
		foodBox.SetActive(value: false);
		cardBox.SetActive(value: false);
	}

	private void InitHard(int quantity)
	{
		hardText.text = quantity.ToString();
		hardBox.SetActive(value: true);
		softBox.SetActive(value: false);
		tubiBox.SetActive(value: false);
		dressBox.SetActive(value: false);
		foodBox.SetActive(value: false);
		cardBox.SetActive(value: false);
	}

	private void InitDress(string text)
	{
		dressText.text = text;
		hardBox.SetActive(value: false);
		softBox.SetActive(value: false);
		tubiBox.SetActive(value: false);
		dressBox.SetActive(value: true);
		foodBox.SetActive(value: false);
		cardBox.SetActive(value: false);
	}

	private void InitFood(string text)
	{
		foodText.text = text;
		hardBox.SetActive(value: false);
		softBox.SetActive(value: false);
		tubiBox.SetActive(value: false);
		dressBox.SetActive(value: false);
		foodBox.SetActive(value: true);
		cardBox.SetActive(value: false);
	}

	private void InitCard(string text)
	{
		cardText.text = text;
		hardBox.SetActive(value: false);
		softBox.SetActive(value: false);
		tubiBox.SetActive(value: false);
		dressBox.SetActive(value: false);
		foodBox.SetActive(value: false);
		cardBox.SetActive(value: true);
	}

	private void InitUnlockTubi(string text)
	{
		tubiText.text = text;
		hardBox.SetActive(value: false);
		softBox.SetActive(value: false);
		tubiBox.SetActive(value: true);
		dressBox.SetActive(value: false);
		foodBox.SetActive(value: false);
		cardBox.SetActive(value: false);
	}
}
