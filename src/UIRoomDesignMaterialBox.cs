/*
 * Shows one material slot of a given quality. Init either shows the count with normal materials,
 * or greys the icon and background and shows the padlock. It lights the alert when any newly
 * unlocked item carries this box's quality. The info popup opens with ShowPopupInfo and closes on
 * any mouse-down through InputManager.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using TubiEnums;

public class UIRoomDesignMaterialBox : MonoBehaviour
{
    public matquality matQuality;

    public Button thisButton;
    
    public Material greyMaterial;
    public TextMeshProUGUI numText, titlePopupText, descriptionPopupText;
    public Image bgNumImage, iconImage;

    public GameObject candadoGo, alertImage, popupGo;

    public void Init(string num, string title, string description, bool isEnabled)
    {
        if (isEnabled)
            EnabledMaterial(num, title, description);
        else
            DisabledMaterial(num, title, description);

        // Unregistering before registering keeps repeated Init calls from adding mouseDown twice.
        InputManager.UnRegisterMouseDown(mouseDown);
        InputManager.RegisterMouseDown(mouseDown);

        alertImage.SetActive(false);

        foreach (GameMode_PlayerStatusManager.newItemUnlocked item in GameMode_Base.Get().PlayerStatus.newItemsUnlocked)
        {
            // An unlocked entry matches when its id is positive and its quality string equals the
            // matQuality enum name.
            if (item.id > 0 && item.quality != string.Empty && item.quality == matQuality.ToString())
            {
                alertImage.SetActive(true);
                break;
            }
        }
    }

    public void mouseDown(int button, Vector3 pos)
    {
        HidePopupInfo();
    }


    private void EnabledMaterial(string num, string title, string description)
    {
        titlePopupText.text = title;
        descriptionPopupText.text = description;

        numText.text = num;
        iconImage.material = null;
        bgNumImage.material = null;

        candadoGo.SetActive(false);
    }

    private void DisabledMaterial(string num, string title, string description)
    {
        titlePopupText.text = title;
        descriptionPopupText.text = description;

        // A disabled material hides its count.
        numText.text = string.Empty;
        iconImage.material = greyMaterial;
        bgNumImage.material = greyMaterial;

        candadoGo.SetActive(true);
    }

    public void ShowPopupInfo()
    {
        // Hides first, so the popup always reopens from a hidden state.
        HidePopupInfo();

        if(popupGo)
            popupGo.SetActive(true);
    }

    public void HidePopupInfo()
    {
        if (popupGo)
            popupGo.SetActive(false);
    }

    public void HideAlertImage()
    {
        alertImage.SetActive(false);
    }
}
