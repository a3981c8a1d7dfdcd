/*
 * One entry in the character picker. FillTubi sets the name, portrait and flag, an available or
 * coming-soon look, and an owned marker, and stores the callback that OnClick invokes.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class UISelectTubiBox : MonoBehaviour {

    [Header("Info del tubi")]
    [SerializeField]
    Button tubiButton;
    [Space(10)]
    [SerializeField]
    Image tubiImage;
    [SerializeField]
    Image nationalityImage;
    [Space(10)]
    [SerializeField]
    GameObject ownedObject;
    [SerializeField]
    GameObject commingSoonObject;
    [Space(10)]
    [SerializeField]
    TextMeshProUGUI nameText;
    [Space(10)]
    [SerializeField]
    Material blackTubiMaterial;

    DB.Cyoutuber_list youtuber;
    /// <summary>
    /// Supplied by UISelectTubi; OnClick does nothing while it is null.
    /// </summary>
    OnYoutuberClicked callback;


    public void FillTubi(DB.Cyoutuber_list _youtuber, OnYoutuberClicked _callback, bool cheatmode = false)
    {
        youtuber = _youtuber;
        callback = _callback;

        nameText.text = LocaleManager.getLiteral(youtuber.name);


        // Available entries, or any entry in cheat mode, look normal and can be clicked. Others
        // get a black-tinted portrait, the coming-soon marker and a disabled button.
        if (youtuber.available == 1 || cheatmode)
        {
            commingSoonObject.SetActive(false);
            tubiImage.color = Color.white;
            tubiButton.interactable = true;
        }
        else
        {
            commingSoonObject.SetActive(true);
            tubiImage.color = Color.black;
            tubiButton.interactable = false;
        }

        tubiImage.sprite = DB.DAO.youtuber_list.GetCharacterPortrait(youtuber.id, TubiEnums.CharStage.Adult);
        nationalityImage.sprite = DB.DAO.youtuber_list.GetYoutuberCountryFlag(youtuber);


        // The owned marker shows when at least one of the player's characters uses this youtuber.
        if (DB.DAO.characters.fillByyoutubers_list_id(youtuber.id).Count > 0)
        {
            ownedObject.SetActive(true);
        }
        else
        {
            ownedObject.SetActive(false);
        }

    }

    public void OnClick()
    {
        if (callback != null)
            callback();
    }

    public delegate void OnYoutuberClicked();

}
