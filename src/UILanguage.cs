/*
 * Language screen holding a button reference and parent transform; FillData and ShowData are both
 * empty.
 */
using TubiEnums;
using UnityEngine;

public class UILanguage : UIScreenBase
{
	[Header("Language Button")]
	[SerializeField]
	private UILanguageButton languageGo;

	[Header("Parent")]
	[SerializeField]
	private Transform languageParentTrans;

	public override void FillData()
	{
	}

	public override void ShowData()
	{
	}
}
