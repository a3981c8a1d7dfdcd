/*
 * Forwards each public call to the UIDuelReward in parent; only the tier-change method does more,
 * setting the parent's label text and colour before showing its tier display.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDuelRewardAnim : MonoBehaviour
{
	public UIDuelReward parent;

	public void ShowChangeTierImage()
	{
		// Any false flag takes the tier-down text and red colour, so parent must be assigned and
		// the flag set before this runs.
		if (parent.change_tier_up)
		{
			parent.ascText.text = LocaleManager.getLiteral("_ui_duel_tier_up");
			parent.ascText.color = new Color32(62, 204, 188, byte.MaxValue);
		}
		else
		{
			parent.ascText.text = LocaleManager.getLiteral("_ui_duel_tier_down");
			parent.ascText.color = new Color32(189, 82, 63, byte.MaxValue);
		}
		// The label is shown only after its text and colour are set.
		parent.ascText.gameObject.SetActive(value: true);
		parent.ShowTierUpgrade();
	}

	public void ShowChangeEloImage()
	{
		parent.ShowFansUpgrade();
	}

	public void ShowReward()
	{
		parent.EnableReward();
	}

	public void ActiveExitButton()
	{
		parent.ActiveExitButton();
	}
}
