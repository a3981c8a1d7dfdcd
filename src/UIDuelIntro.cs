/*
 * Fills the duel intro card. Init writes both players' formatted elo, the given rival name, the
 * local account nickname, and portraits looked up by character id and stage. FillData and ShowData
 * do nothing, so the card shows real data only after Init is called.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Clase principal de la ventana de introducción del duelo.
/// </summary>
public class UIDuelIntro : UIScreenBase
{  
                         
    [Header("Animator")]
    [SerializeField] Animator anim = null;

	[Header("Rival Info")]
	[SerializeField] Image rivalImage = null;
    [Space(10)]
    [SerializeField] TextMeshProUGUI rivalEloText = null;
    [SerializeField] TextMeshProUGUI rivalNameText = null;
	[Header("Tubi Info")]
	[SerializeField] Image tubiImage = null;
    [Space(10)]
    [SerializeField] TextMeshProUGUI tubiEloText = null;
    [SerializeField] TextMeshProUGUI tubiNameText = null;

    public int mytubi;
    public int histubi;
    
    public override void FillData() {}
    public override void ShowData() {}

	/// <summary>
	/// The stage arguments are cast to CharStage, so they must be valid values of that enum.
	/// </summary>
	public void Init ( string rivalsName, int _myTubi, int _hisTubi, int myElo, int hisElo, int _mytubi_stage, int _histubi_stage )
	{
        rivalEloText.text = LocaleManager.formatNumber(hisElo);
        tubiEloText.text = LocaleManager.formatNumber(myElo);
        rivalNameText.text = rivalsName;
        tubiNameText.text = DB.DAO.accounts.userAccount.nickname;

        rivalImage.sprite = DB.DAO.youtuber_list.GetCharacterPortrait(_hisTubi, (TubiEnums.CharStage)_histubi_stage);
		tubiImage.sprite = DB.DAO.youtuber_list.GetCharacterPortrait(_myTubi, (TubiEnums.CharStage)_mytubi_stage);
	}
}
