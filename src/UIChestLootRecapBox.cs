/*
 * One prefab holds four reward layouts. Each Init method turns on its own sub-box and fills its
 * text with the quantity, leaving the other sub-boxes as the prefab set them.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIChestLootRecapBox : MonoBehaviour {

	[Header("Soft Box")]
	public GameObject softBox;
	public TextMeshProUGUI softText;

	[Header("Hard Box")]
	public GameObject hardBox;
	public TextMeshProUGUI hardText;

	[Header("Material Box")]
	public GameObject materialBox;
	public Image materialImage;
	public TextMeshProUGUI materialText;

	[Header("Card Box")]
	public GameObject cardBox;
	public Image glowImage;
	public Image cardImage;
	public Image frameImage;
	public TextMeshProUGUI cardText;
	public GameObject[] effects;
	/// <summary>
	/// These are the glow colours InitCard picks by quality.
	/// </summary>
	public Color32 grisColor, verdeColor, azulColor, violetaColor, rojoColor;

	public void InitSoft(int quantity)
	{
		softBox.SetActive (true);
		softText.text = quantity.ToString ();
	}

	public void InitHard(int quantity)
	{
		hardBox.SetActive (true);
		hardText.text = quantity.ToString ();
	}

	public void InitMaterial(int quantity, Sprite image)
	{
		materialBox.SetActive (true);
		materialText.text = quantity.ToString ();
		materialImage.sprite = image;
	}

	public void InitCard(int quantity, Sprite image, Sprite frame, int quality)
	{
		cardBox.SetActive (true);
		cardText.text = quantity.ToString ();
		cardImage.sprite = image;
		frameImage.sprite = frame;
		// quality indexes effects before the switch, so a value outside the array throws. A value
		// past 4 that is still inside the array leaves the glow colour unchanged.
		effects [quality].SetActive (true);

		switch (quality) {
		case 0:
			glowImage.color = grisColor;
			break;
		case 1:
			glowImage.color = verdeColor;
			break;
		case 2:
			glowImage.color = rojoColor;
			break;
		case 3:
			glowImage.color = violetaColor;
			break;
		case 4:
			glowImage.color = azulColor;
			break;
		}

	}
}
