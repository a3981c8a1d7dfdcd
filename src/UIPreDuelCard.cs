/*
 * Shows one deck card on the pre-duel screen: Init sets its elixir cost as text, its art and its
 * quality frame.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class UIPreDuelCard : MonoBehaviour
{
    [Header("Deck Info")]
    public TextMeshProUGUI manaText;
    public Image cardImage;
    public Image frameImage;

    public void Init(int mana, Sprite card, Sprite frame)
    {
        manaText.text = mana.ToString();
        cardImage.sprite = card;
        frameImage.sprite = frame;
    }
}
