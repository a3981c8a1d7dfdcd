/*
 * Displays one stat row of the upgrade screen. Init stores and shows the old value and the gain,
 * and AnimEarned later counts the shown value up by the gain over half a second.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class UICardUpgradeBox : MonoBehaviour
{
	public TextMeshProUGUI nameText;
	public Image iconImage;
	public TextMeshProUGUI currentPointsText;
	public TextMeshProUGUI earnedPointsText;

	private float currentPoints;
	private float earnedPoints;

	public void Init(string name, Sprite icon, float _currentPoints, float _earnedPoints)
	{
		// Init reactivates the row, so a box hidden by an earlier FillData shows again when
		// reused.
		this.gameObject.SetActive(true);

		currentPoints = _currentPoints;
		earnedPoints = _earnedPoints;

		nameText.text = name;
		iconImage.sprite = icon;

		currentPointsText.text = LocaleManager.formatNumber(currentPoints, 0);

		// A zero or negative gain shows no label.
		if (earnedPoints > 0)
		{
			earnedPointsText.text = "+" + LocaleManager.formatNumber(earnedPoints, 0);
		}
		else
		{
			earnedPointsText.text = string.Empty;
		}
	}

	public void AnimEarned()
	{
        SoundManager.playSound("level_reach", 0f);
        LeanTween.value(this.gameObject, currentPoints,  currentPoints + earnedPoints, 0.5f).setOnUpdate((float value) =>
        {
            currentPointsText.text = LocaleManager.formatNumber(value, 0);

        });
	}
}
