/*
 * Chooses and plays one reward sound per call from whichever reward field is set, checked in the
 * order soft amount, hard amount, material item, card. It clears the field it used, so the next
 * call moves on to the next pending reward. A separate method plays the flip sound.
 */
using System;
using UnityEngine;

public class ChestRewardsSounds : MonoBehaviour
{
	[HideInInspector] public DB.Cmaterial_items material_item;
	[HideInInspector] public DB.Ccard_items card;
	[HideInInspector] public int soft_amount;
	[HideInInspector] public int hard_amount;

	public void PlaySoundReward()
	{
		string _sound="chest_reward_common";

		if (soft_amount > 0) {
			_sound = "Collect_SCoin";
			soft_amount = 0;
		} else if (hard_amount > 0) {
			_sound = "Collect_HCoin";
			hard_amount = 0;
		} else if (material_item != null) {
			// Quality is compared against the enum member names as strings; a quality that matches
			// none of them keeps the common default.
			if (material_item.quality == TubiEnums.matquality.common.ToString())
				_sound = "chest_reward_common";
			else if (material_item.quality == TubiEnums.matquality.rare.ToString())
				_sound = "chest_reward_rare";
			else if (material_item.quality == TubiEnums.matquality.epic.ToString())
				_sound = "chest_reward_epic";
			else if (material_item.quality == TubiEnums.matquality.legendary.ToString())
				_sound = "chest_reward_legendary";
			material_item = null;
		} else if (card != null) {
			// A card with a nonzero tubi value always plays the rare sound. Otherwise its quality
			// string is parsed into the enum, and Enum.Parse throws if the string is not a member
			// name.
			if (card.tubi == 0) {
				switch ((TubiEnums.cardquality)Enum.Parse(typeof(TubiEnums.cardquality),card.quality)) {
				case TubiEnums.cardquality.common:
					_sound = "chest_reward_common";
					break;
				case TubiEnums.cardquality.rare:
					_sound = "chest_reward_rare";
					break;
				case TubiEnums.cardquality.epic:
					_sound = "chest_reward_epic";
					break;
				case TubiEnums.cardquality.legendary:
					_sound = "chest_reward_legendary";
					break;
				default:
					break;
				}
			} else {
				_sound = "chest_reward_rare";
			}
			card = null;
		} else {
			Debug.LogError ("CARD NULL en ChestRewardSounds!");
		}

		SoundManager.playSound (_sound);
	}

	public void PlaySoundItemFlip()
	{
		SoundManager.playSound ("chest_reward_flip");
	}
}
