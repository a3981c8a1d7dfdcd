/*
 * Inspector references for a language entry, a Button and its TextMeshPro label, with no
 * behaviour.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UILanguageButton : MonoBehaviour
{
	[Header("Language Info")]
	[SerializeField]
	private Button languageButton;

	[Space(10f)]
	[SerializeField]
	private TextMeshProUGUI languageText;
}
