/*
 * Writes a hit or heal amount into a floating text: damage is shown as a negative number and heals
 * with a leading plus, whatever sign is passed.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Newtonsoft.Json;

public class EffectsDamageText : MonoBehaviour 
{
    
    public TextMeshProUGUI damageText;


    public void setDamage(int damage)
    {
        damageText.text = LocaleManager.formatNumber(-Mathf.Abs(damage));
    }
    public void setHeal(int heal)
    {
        damageText.text = "+" + LocaleManager.formatNumber(Mathf.Abs(heal));
    }
}
