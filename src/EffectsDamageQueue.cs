/*
 * Queues health and shield changes for one board target and plays them back one step at a time.
 * Effect code enqueues entries with addDamage or addShieldDamage. Each ShowNextDamage call shows
 * the entry at current_index as a floating heal or damage text and writes the new health to the
 * card view or bomb filler, or to the Tubi life bar when the entry has no card definition. It then
 * applies any shield change and advances the index. Zero-damage entries and spent shields chain
 * straight into the next entry, and Reset clears entries, index and spawned texts together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Newtonsoft.Json;

public class EffectsDamageQueue : MonoBehaviour {

    /// <summary>
    /// One queued change: damage is signed, with negative shown as damage, positive as healing and
    /// zero showing no text; shield entries from addShieldDamage carry attribute and
    /// attributeamount and leave damage at 0.
    /// </summary>
    public struct cardmodification
    {
        public int damage;
        public EffectsManager EM;
        public int currentvalue;
		public CardDefinition carddef;
         public UICardFiller bombCardFiller;

         public TubiEnums.attributes attribute;
         
         public int attributeamount;

        
    }



    /// <summary>
    /// Created in Start, so entries can only be added after Start has run; shown entries stay in
    /// the list until Reset.
    /// </summary>
    private List<cardmodification> damages_queue;
    
    /// <summary>
    /// Index of the next entry to show; entries before it have been shown.
    /// </summary>
    private int current_index;
    /// <summary>
    /// Set when an entry without a card definition is shown; it sends the change to lifeValue and
    /// picks the Tubi branch for shield entries.
    /// </summary>
    public  bool is_tubi;

    public TextMeshProUGUI lifeCounter;
    public Slider influence;
    public Slider influence_prev;
    private bool next_damage;
    
    /// <summary>
    /// Health computed for the current entry and written out by updatehealth.
    /// </summary>
    private int health;

    private int _lifeValue;


    public int lifeValue {
        get {
            return _lifeValue;
        }        

        // Clamps at zero for the counter, and copies the slider's old value to influence_prev
        // before moving influence. Example: 3 plus -5 shows 0, while the slider receives -5 and
        // holds at its minimum.
        set {
            _lifeValue = value;
            if (_lifeValue < 0){
                _lifeValue = 0;
            }

            influence_prev.value = influence.value;
            influence.value = value;

            lifeCounter.text = _lifeValue.ToString();
        }
    }

    /// <summary>
    /// Sets both sliders to the range 0 to v and fills the bar to v.
    /// </summary>
    public void setStartValue(int v){

        influence.maxValue = v;        
        influence.minValue = 0;
        influence_prev.maxValue = v;        
        influence_prev.minValue = 0;

        lifeValue = v;
    }

    void Start () {
        damages_queue = new List<cardmodification>();

        current_index = 0;

    }

    /// <summary>
    /// Removes spawned popups and all entries and restarts at index 0, so a new round of entries
    /// starts clean.
    /// </summary>
    public void Reset()
    {
        Extensions.RemoveAllChildren(this.transform);
        damages_queue.Clear();
        current_index = 0;
    }
	


	public void addDamage(CardDefinition cdef, int damage, int cvalue, EffectsManager EM, UICardFiller cf)
    {
        damages_queue.Add(new cardmodification { EM=EM, damage = damage, currentvalue=cvalue, carddef= cdef, bombCardFiller = cf});
    }

    public void addShieldDamage(CardDefinition cdef, EffectsManager EM, TubiEnums.attributes attribute, int attributeamount)
    {
       
        damages_queue.Add(new cardmodification { EM=EM, carddef= cdef, attribute = attribute, attributeamount=attributeamount });
    }

    void Update()
    {
    }

    public void NextDamage()
    {
            ShowNextDamage();
    }

    /// <summary>
    /// Shows entries until the index reaches the end; chained calls inside ShowNextDamage also
    /// advance it, so the loop ends.
    /// </summary>
    public void ShowAll()
    {
        while(damages_queue.Count>current_index)
        {
            ShowNextDamage();
        }
    }

    public void ShowNextDamage()
    {

       Debug.Log("Show next damage la cola tiene estos elementos:" + damages_queue.Count +" y el indice es "+current_index);
       
        // Calling with nothing left only logs an error.
        if (damages_queue.Count > current_index)
        {
            int damage =  damages_queue[current_index].damage;
            Debug.Log("damage: " + damages_queue[current_index].damage);
            if (damage != 0)
            {
                GameObject popUpDamagePrefab = null;

                // Only non-zero amounts reach here, so >= 0 means a heal.
                if(damage >= 0){
                   popUpDamagePrefab = TSResources.GUI.DuelViewer.Effects.Common.HealingText.Load();
                }else{

                    popUpDamagePrefab = TSResources.GUI.DuelViewer.Effects.Common.DamageText.Load();
                }
                

            GameObject popUpDamage = Instantiate(popUpDamagePrefab, Vector3.zero, Quaternion.identity);
                popUpDamage.transform.SetParent(transform, false);

                if(damage >= 0)
                {
                    popUpDamage.GetComponent<EffectsDamageText>().setHeal(damage);

                    if (damages_queue[current_index].carddef != null)
                    {
                        Debug.Log("Updatamos la carta: " + JsonConvert.SerializeObject(damages_queue[current_index].carddef));
                        // Healing sets health to definition health plus the amount, e.g. 4 + 3 =
                        // 7, before updatehealth writes it out.
                        health = damages_queue[current_index].carddef.health + damage;

                        Debug.Log("salud actual a actualizar:" + health);

                        updatehealth();

                        if(damages_queue[current_index].EM != null)
                        {
                             
                             if(damages_queue[current_index].EM.cardDest != null)
                             {
                                    damages_queue[current_index].EM.cardDest.ChangeHealthColor(damages_queue[current_index].carddef.level);
                             }
                            else if (damages_queue[current_index].bombCardFiller != null)
                            {
                                damages_queue[current_index].bombCardFiller.ChangeHealthColor(damages_queue[current_index].carddef.level);
                            }
                            else
                            {
                                Debug.LogError("la carta destino es NULA, debe ser el tubi");
                            }

                        }
                        

                        
                    }
                    else
                    {
                        is_tubi = true;
                    }

                }
                else{

                    // Damage text is jittered by up to 0.5 units on x and y and tweened there over
                    // 2 seconds.
                    Vector3 p = new Vector3(popUpDamage.transform.position.x + UnityEngine.Random.Range(-0.5f, 0.5f), popUpDamage.transform.position.y + UnityEngine.Random.Range(-0.5f, 0.5f), popUpDamage.transform.position.z);

                    LeanTween.move(popUpDamage, p, 2f).setEase(LeanTweenType.easeInQuad);

                    popUpDamage.GetComponent<EffectsDamageText>().setDamage(damage);

                    if(damages_queue[current_index].carddef != null)
                    {
                
                         Color colorred = new Color();
                        ColorUtility.TryParseHtmlString ("#DF0101FF", out colorred);

                        // updateshield computes health first, and updatehealth then applies it.
                        updateshield(damage);

                         updatehealth();
                         Debug.Log("Updatamos el health:" + health);


                        if(damages_queue[current_index].bombCardFiller != null)
                        {
                            damages_queue[current_index].bombCardFiller.ChangeHealthColor(damages_queue[current_index].carddef.level);
                        }else if(damages_queue[current_index].EM != null)
                        {
                            if(damages_queue[current_index].EM.cardDest != null)
                             {
                                    damages_queue[current_index].EM.cardDest.ChangeHealthColor(damages_queue[current_index].carddef.level);
                             }else
                             {
                                Debug.LogError("la carta destino es NULA, debe ser el tubi");
                             }
                        }

                        
                    }
                    else
                    {
                        is_tubi = true;
                    }


                }

                // Tubi entries move the life bar after a 0.25 second delay instead of changing a
                // card's health.
                if (is_tubi)
                {
                    Debug.Log("Updatamos la vida del tubi en :" + damage);

                    StartCoroutine(UpdateLifeValue(damage));
                }
            }

        bool attribute_was_returned = false;
        if(this!= null && base.gameObject!=null && damages_queue != null)
        {


        // Shield entries for the Tubi go to cardManager.setShield, with num 0 when the action's
        // objective is RivalTubi and 1 otherwise; for cards they go to cardDest.subShield. A
        // result of zero or less marks the shield as spent.
        if (damages_queue[current_index].EM != null)
        {
            cardmodification cm = damages_queue[current_index];

            switch (cm.attribute)
            {   
                case TubiEnums.attributes.shield:

                    if(is_tubi)
                    {
                        int shield=0;
                        int num = 0;

                        if(damages_queue[current_index].EM.action.objetive == TubiEnums.slotPosition.RivalTubi)
                        {
                        num = 0;
                        }
                         else
                        {
                        num = 1;
                        }
                        if(damages_queue[current_index].EM.cardManager != null){
                            shield = damages_queue[current_index].EM.cardManager.setShield (num, damages_queue[current_index].attributeamount);
                        }

                         Debug.Log("entramos en el shield del tubi:" + shield);
                        if(shield <=0)
                        {
                            attribute_was_returned=true;
                        }
                    }
                    else
                    {
                         
                         int shield=0;
                         if(damages_queue[current_index].EM.cardDest != null){
                            shield = damages_queue[current_index].EM.cardDest.subShield(damages_queue[current_index].attributeamount);
                         }
                         Debug.Log("entramos en el shield de la carta:" + shield);
                         if(shield <=0)
                         {
                            attribute_was_returned=true;
                         }
                    }

                    
                    break;
                default:
                    break;
            }
        }
        }
        // The index advances even when EM is null or the attribute is not shield.
        current_index += 1;

        // Spent shields and zero-damage entries leave nothing to wait on, so the next entry is
        // shown at once. Example: a shield entry followed by a -4 entry both play in one
        // NextDamage call.
        if(attribute_was_returned || damages_queue[current_index-1].damage == 0)
        {
             Debug.Log("llamando al NEXTDAMAGE!");
             ShowNextDamage();     
        }
        }
        else
        {
            Debug.LogError("Llamando a una cola vacia!!!!!!!!!!!!!!! ");
        }
        

    }

    /// <summary>
    /// Sets the health field from a hit. For a bomb filler, shield absorbs first, e.g. health 6,
    /// shield 2, damage -5 gives 6-5+2=3 with the shield spent. The block after that recomputes
    /// health as definition health plus damage when a definition exists and there is no bomb filler.
    /// </summary>
    public void updateshield(int damage)
    {

        if(damages_queue[current_index].bombCardFiller != null)
            {
                // The shield covers the whole hit only when it exceeds the hit's size; then the
                // shield takes the hit and health stays at the definition value.
                if (damages_queue[current_index].bombCardFiller.currentplayedcard.shield > -damage)
                {
                    damages_queue[current_index].bombCardFiller.subShield(damage);   
                    health = damages_queue[current_index].carddef.health;            
                }
                else
                {
                    Debug.Log("health inicial: " + damages_queue[current_index].carddef.health);
                    Debug.Log("damage hecho " + damage);
                    Debug.Log("shield "+ damages_queue[current_index].bombCardFiller.currentplayedcard.shield);

                    if(damages_queue[current_index].bombCardFiller.currentplayedcard.shield > 0)
                    {
                        health = damages_queue[current_index].carddef.health + damage + damages_queue[current_index].bombCardFiller.currentplayedcard.shield;
                        damages_queue[current_index].bombCardFiller.subShield(-damages_queue[current_index].bombCardFiller.currentplayedcard.shield);    
                    }
                    else
                    {
                        health = damages_queue[current_index].carddef.health + damage;
                    }
                    Debug.Log("helath resultante " + health);

                }
                
            }
            
        if (damages_queue[current_index].carddef != null)
        {
                if (damages_queue[current_index].bombCardFiller == null)
                    health = damages_queue[current_index].carddef.health + damage;
                // For a card target, any definition shield is zeroed on both the card view and the
                // definition after the hit. EM must be non-null whenever a definition is present.
                if(damages_queue[current_index].EM.cardDest != null)
                {
                    if (damages_queue[current_index].carddef.shield > 0)
                        {
                            damages_queue[current_index].EM.cardDest.setShieldToAmount(0);
                            damages_queue[current_index].carddef.shield = 0;
                        }
                }
                
                    
        }
    }

    /// <summary>
    /// Writes health into the target card's played-card data and reapplies it through
    /// SetCardDefinition; a bomb filler target gets the same. Like updateshield, it dereferences EM
    /// whenever a definition is present.
    /// </summary>
    public void updatehealth()
    {

        

        if (damages_queue[current_index].carddef != null)
        {
            if(damages_queue[current_index].EM.cardDest != null)
            {
                damages_queue[current_index].EM.cardDest.currentplayedcard.health = health;
                damages_queue[current_index].EM.cardDest.SetCardDefinition(damages_queue[current_index].EM.cardDest.currentplayedcard);               
            }
            
           if(damages_queue.Count >= current_index)
           {
                if (damages_queue[current_index].bombCardFiller != null)
                {
                    damages_queue[current_index].bombCardFiller.currentplayedcard.health = health;
                    damages_queue[current_index].bombCardFiller.SetCardDefinition(damages_queue[current_index].bombCardFiller.currentplayedcard);
                }
           }
        }

    }

    /// <summary>
    /// Adds the change to lifeValue after 0.25 seconds; the setter clamps only at zero below.
    /// Example: 10 and -4 give 6.
    /// </summary>
    IEnumerator UpdateLifeValue(int dam)
    {
        yield return new WaitForSeconds(.25f);

        lifeValue += dam;

        yield return null;
    }

}
