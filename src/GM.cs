/*
 * Static UI helpers. Get returns the current game mode's GUI manager, or null when either the game
 * mode or its manager is missing. TextColor gives a TextMeshPro text a red-outline material when
 * money is below the needed amount, and otherwise the material passed in.
 */
using TMPro;
using UnityEngine;

public class GM : MonoBehaviour
{
    public static GameMode_GUIManager Get()
    {
        if (GameMode_Base.Get() != null && GameMode_Base.Get().GUIManager != null)
        {
            return GameMode_Base.Get().GUIManager;
        }
        else return null;
    }

    public static void TextColor(int money, int needmoney, TextMeshProUGUI text, Material mat)
    {
        if (money < needmoney)
        {
            text.fontSharedMaterial = TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteRed;
        }
        else
        {
            text.fontSharedMaterial = mat;
        }
    }
    
    /// <summary>
    /// Compares a new value with the current one. For example, 10 then 8 gives red, 10 then 12
    /// gives green, and equal values use mat.
    /// </summary>
    public static void TextColor2(int currentValue, int newValue, TextMeshProUGUI text, Material mat)
    {
        if (newValue < currentValue)
        {
            text.fontSharedMaterial = TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteRed;          
        }
        else if(newValue > currentValue)
        {
            text.fontSharedMaterial = TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteGreen;
        }
        else
        {
            text.fontSharedMaterial = mat;
        }
    }
}
