/*
 * Turns duel game actions into on-screen effect objects and later clears them. processEffect
 * dispatches each action by kind to one of three coroutines, which search inspector-filled tables
 * (effectSkills, deactivateEffects, singleEffects) for a row matching the action's skill or
 * action, source slot and objective slot, with Any in a row acting as a wildcard. A matching row's
 * prefab is loaded from Resources, parented under the row's instantiatePosition and handed to its
 * EffectsManager to run toward endPosition. When no skill row yields an effect, the two skill
 * coroutines launch a Nulleffect object toward the objective's anchor instead. The clearing
 * methods later remove children from the center anchors by their EffectsManager type and skill,
 * and all board access goes through the shared CardManager reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DuelViewPrefabs : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the most recently awakened instance, giving other code a static handle; it
    /// stays null until one has awakened.
    /// </summary>
    public static DuelViewPrefabs instance;


    /// <summary>
    /// One table row for skill effects: a row matches an action when skill is equal and source and
    /// objective are each equal or set to Any; the prefab path, parent, target and effect type are
    /// then used for the spawned object.
    /// </summary>
    [Serializable]
    public struct effectSkill
    {
        public string prefabstring;

        public TubiEnums.slotPosition source;

        public TubiEnums.slotPosition objective;

        public TubiEnums.lane through;

        public TubiEnums.cardSkills skill;

        /// <summary>
        /// Copied onto the spawned EffectsManager; clearAnchor keeps non-Normal types while their
        /// slot holds a card, and clearAura removes Aura types.
        /// </summary>
        public TubiEnums.effectType Type;

        /// <summary>
        /// Parent of the spawned object; because it is created at zero and attached with
        /// worldPositionStays false, it sits at this transform's origin.
        /// </summary>
        public Transform instantiatePosition;

        /// <summary>
        /// Passed to LaunchEffect as the effect's target.
        /// </summary>
        public Transform endPosition;
    }

    public List<effectSkill> effectSkills;

    /// <summary>
    /// Row for attack and card-removal visuals, keyed by action instead of skill; unlike
    /// effectSkill rows, through must equal the action's lane exactly, with no wildcard.
    /// </summary>
    [Serializable]
    public struct singleEffect
    {
        public string prefabstring;

        public TubiEnums.cardGameAction action;

        public TubiEnums.slotPosition source;

        public TubiEnums.lane through;

        public TubiEnums.slotPosition objective;

        public Transform instantiatePosition;

        public Transform endPosition;
    }

    public List<singleEffect> singleEffects;

    /// <summary>
    /// Rows for skill deactivation; they match by the same rules as effectSkills, but every
    /// matching row spawns, not just the first.
    /// </summary>
    public List<effectSkill> deactivateEffects;

    private void Awake()
    {
        DuelViewPrefabs.instance = this;
    }

    /// <summary>
    /// Spawns the visual for an activated skill. Rows are scanned in list order and only the first
    /// match is used, so specific rows must come before Any rows that would also match. Example: a
    /// row with source Any and objective RivalCard2 matches an action from PlayerCard1 to
    /// RivalCard2.
    /// </summary>
    public IEnumerator instantiateEffectSkill(DuelCardsReceive.GameActions gaction)
    {
        TubiEnums.cardSkills skill = gaction.idskill;

        TubiEnums.slotPosition origen = gaction.source;

        TubiEnums.lane through = gaction.through;

        TubiEnums.slotPosition destino = gaction.objetive;

        bool found = false;


        for (int i = 0; i < effectSkills.Count; i++)
        {   

            if (skill == effectSkills[i].skill)
            {

                // A mismatch is tolerated only when the row's source is Any; otherwise the scan
                // moves to the next row.
                if (origen != effectSkills[i].source)
                {
                    if(effectSkills[i].source != TubiEnums.slotPosition.Any){
                        continue;
                    }

                }

                if (destino != effectSkills[i].objective)
                {
                    if(effectSkills[i].objective != TubiEnums.slotPosition.Any){
                        continue;
                    } 
                }

                Debug.Log("Found!!:" + skill);

                GameObject effectPose=null;

                // found becomes true only here, so a matching row with an empty prefab path logs
                // an error and still reaches the fallback below.
                if (!String.IsNullOrEmpty(effectSkills[i].prefabstring))
                {

                     effectPose = Instantiate(Resources.Load(effectSkills[i].prefabstring) as GameObject, Vector2.zero, Quaternion.identity);

                     effectPose.transform.SetParent(effectSkills[i].instantiatePosition, false);

                     EffectsManager EM = effectPose.GetComponent<EffectsManager>();

                     found = true;
                     if(EM != null)
                     {
                          EM.Type = effectSkills[i].Type;
                         EM.LaunchEffect(gaction, CardManager, effectSkills[i].endPosition,effectSkills[i].skill);
                     }
                }
                else
                {
                    Debug.LogError("ERRORRRRR:" + effectSkills[i].prefabstring);
                }
               
                
                // Stop at the first matching row, whether or not it spawned anything.
                break;
            }
        }


        // Fallback: a Nulleffect object is launched toward the objective's anchor, then its buffs
        // are shown and the object is destroyed in the same pass.
        if (!found)
        {
           GameObject effectPose=null;

    
                     effectPose = TSResources.GUI.DuelViewer.Effects.Common.Nulleffect.Instantiate();

                     EffectsManager EM = effectPose.GetComponent<EffectsManager>();

                     if(EM != null)
                     {
                        
                        Transform endPosition = null;
                         // Card slots map to center anchors by index (Card1 to 0, Card3 to 2) and
                         // Tubi slots to the effect queues; any other objective leaves endPosition
                         // null.
                         switch (destino)
                        {
                        case TubiEnums.slotPosition.PlayerCard1:
                            endPosition = CardManager.myCenterAnchors[0];
                            break;
                        case TubiEnums.slotPosition.PlayerCard2:
                            endPosition = CardManager.myCenterAnchors[1];
                            break;
                        case TubiEnums.slotPosition.PlayerCard3:
                            endPosition = CardManager.myCenterAnchors[2];
                            break;

                        case TubiEnums.slotPosition.RivalCard1:
                            endPosition = CardManager.rivalCenterAnchors[0];
                            break;
                        case TubiEnums.slotPosition.RivalCard2:
                            endPosition = CardManager.rivalCenterAnchors[1];
                            break;
                        case TubiEnums.slotPosition.RivalCard3:
                            endPosition = CardManager.rivalCenterAnchors[2];
                            break;

                        
                        case TubiEnums.slotPosition.PlayerTubi:
                            endPosition = CardManager.ownEffectQueue.transform;
                            break;
                        case TubiEnums.slotPosition.RivalTubi:
                            endPosition = CardManager.rivalEffectQueue.transform;
                            break;
                    }


                             EM.LaunchEffect(gaction, CardManager, endPosition,skill);
                     }

                    Debug.Log("hacemos el showBuff");
                    EM.ShowAllBuff();
                     
                   Destroy(effectPose);

    
        }


        // All work above runs at once when StartCoroutine is called; this single yield only ends
        // the coroutine a frame later.
        yield return null;
    }


    /// <summary>
    /// Spawns visuals for a skill ending. Unlike instantiateEffectSkill there is no break, so every
    /// matching row with a prefab path spawns its own object.
    /// </summary>
    public IEnumerator instantiateDeactiveEffectSkill(DuelCardsReceive.GameActions gaction)
    {

            TubiEnums.cardSkills skill = gaction.idskill;

            TubiEnums.slotPosition origen = gaction.source;

            TubiEnums.slotPosition destino = gaction.objetive;

            // Set only after a spawned object had an EffectsManager, so rows with an empty path or
            // a prefab lacking that component lead to the fallback.
            bool effect = false;


        for (int i = 0; i < deactivateEffects.Count; i++)
        {   

            if (skill == deactivateEffects[i].skill)
            {

                if (origen != deactivateEffects[i].source)
                {
                    if(deactivateEffects[i].source != TubiEnums.slotPosition.Any){
                        continue;
                    }

                }

                if (destino != deactivateEffects[i].objective)
                {
                    if(deactivateEffects[i].objective != TubiEnums.slotPosition.Any){
                        continue;
                    }
                }

                GameObject effectPose=null;

                
                
                if (!String.IsNullOrEmpty(deactivateEffects[i].prefabstring))
                {
                    Debug.Log("deactivate Effect, instanciamos un prefab!:" +  deactivateEffects[i].prefabstring);

                     effectPose = Instantiate(Resources.Load(deactivateEffects[i].prefabstring) as GameObject, Vector2.zero, Quaternion.identity);

                     effectPose.transform.SetParent(deactivateEffects[i].instantiatePosition, false);

                     EffectsManager EM = effectPose.GetComponent<EffectsManager>();

                     if(EM != null)
                     {
                         EM.Type = deactivateEffects[i].Type;
                         EM.LaunchEffect(gaction, CardManager, deactivateEffects[i].endPosition,deactivateEffects[i].skill);
                         effect = true;
                     }
                }

               
            }

           
        }

        // Fallback mirrors the activation one but maps only the six card slots; for those, aura
        // effects of this skill on that anchor are removed after the launch.
        if(!effect)
        {
            Debug.Log("No tiene efecto relacionado con la desactivacion del skill");
             GameObject effectPose=null;
                     effectPose = TSResources.GUI.DuelViewer.Effects.Common.Nulleffect.Instantiate();

                     EffectsManager EM = effectPose.GetComponent<EffectsManager>();

                     if(EM != null)
                     {
                         Transform endPosition = null;
                         switch (destino)
                        {
                        case TubiEnums.slotPosition.PlayerCard1:
                            endPosition = CardManager.myCenterAnchors[0];
                            break;
                        case TubiEnums.slotPosition.PlayerCard2:
                            endPosition = CardManager.myCenterAnchors[1];
                            break;
                        case TubiEnums.slotPosition.PlayerCard3:
                            endPosition = CardManager.myCenterAnchors[2];
                            break;

                        case TubiEnums.slotPosition.RivalCard1:
                            endPosition = CardManager.rivalCenterAnchors[0];
                            break;
                        case TubiEnums.slotPosition.RivalCard2:
                            endPosition = CardManager.rivalCenterAnchors[1];
                            break;
                        case TubiEnums.slotPosition.RivalCard3:
                            endPosition = CardManager.rivalCenterAnchors[2];
                            break;

                        }


                         EM.LaunchEffect(gaction, CardManager, endPosition, skill);
                         effect = true;
                        // Tubi and Any objectives leave endPosition null, so no aura is cleared
                        // for them.
                        if (endPosition != null)
                        {
                            clearAura(endPosition, skill);
                        }
                    }

                    Debug.Log("showbufff debufff");
                    EM.ShowAllBuff();
                   Destroy(effectPose);

            
        }


        yield return null;
    }


    /// <summary>
    /// Spawns the visual for an attack or removal. A row needs the action, source and objective
    /// (each allowing Any) and an exact lane; a row failing only on lane is passed over and the
    /// scan goes on.
    /// </summary>
    public IEnumerator instantiateSingleEffect(DuelCardsReceive.GameActions gaction)
    {
            TubiEnums.cardGameAction action = gaction.action;

            TubiEnums.slotPosition origen = gaction.source;

            TubiEnums.slotPosition destino = gaction.objetive;

            TubiEnums.lane through = gaction.through;
         for (int i = 0; i < singleEffects.Count; i++)
        {   

            if (action == singleEffects[i].action)
            {

                if (origen != singleEffects[i].source)
                {
                     if(singleEffects[i].source != TubiEnums.slotPosition.Any){
                        continue;
                    }

                }

                if (destino != singleEffects[i].objective)
                {
                    if(singleEffects[i].objective != TubiEnums.slotPosition.Any){
                        continue;
                    }
                }

                if (through == singleEffects[i].through)
                {
                   // The prefab spawns only if some attribute value changed by a non-zero amount.
                   // Example: amounts 0 and -3 give true; a null list or all zeros give false, and
                   // the scan still stops at this row.
                   bool damage_is_done = false;
                    if(gaction.attrValues != null)
                    {
                        foreach (DuelCardsReceive.GameActionValues item in gaction.attrValues)
                        {
                            
                                if(item.amount != 0)
                                {
                                    damage_is_done = true; 
                                }
                            
                        }
                    }

                    if (!String.IsNullOrEmpty(singleEffects[i].prefabstring) && damage_is_done)
                    {


                         // Tutorial highlights are cleared and then shown on the source slot
                         // before the effect is created.
                         CardManager.disableTutorialAllSlotEffects();
                         CardManager.enabletutorialSlotEffect(origen, true);

                        GameObject singleEffectPose = Instantiate(Resources.Load(singleEffects[i].prefabstring) as GameObject, Vector2.zero, Quaternion.identity);

                        singleEffectPose.transform.SetParent(singleEffects[i].instantiatePosition, false);

                         EffectsManager EM = singleEffectPose.GetComponent<EffectsManager>();

                         if(EM != null)
                         {
                             // Attack and removal rows carry no type: their effects are
                             // Normal, so the next clearAnchor removes them.
                             EM.Type = TubiEnums.effectType.Normal;
                             EM.LaunchEffect(gaction, CardManager, singleEffects[i].endPosition, TubiEnums.cardSkills.Ataque);
                         }
                    }
                    // This break applies to the first row whose lane matched, whether or not it
                    // spawned.
                    break;
                }
            }
        }

        yield return null;
    }

     /// <summary>
     /// Returns Lane1 whatever the state; nothing here reads the board.
     /// </summary>
     public TubiEnums.lane getLane()
        {
           

            return TubiEnums.lane.Lane1;
        }

     /// <summary>
     /// Routes an action to its handler; actions not listed are ignored. Each coroutine does its
     /// work as soon as it is started, so for removecards the effect launches before
     /// ProcessRemoveCard runs.
     /// </summary>
     public void processEffect(DuelCardsReceive.GameActions gaction)
        {
            switch (gaction.action)
            {
                case TubiEnums.cardGameAction.attack:
                StartCoroutine(instantiateSingleEffect(gaction));
                    break;
                case TubiEnums.cardGameAction.activeskill:
                    StartCoroutine(instantiateEffectSkill(gaction));
                    break;
                case TubiEnums.cardGameAction.removecards:
                StartCoroutine(instantiateSingleEffect(gaction));
                    CardManager.ProcessRemoveCard(gaction);
                    break;
                case TubiEnums.cardGameAction.playcard:
                    bool buffplay = CardManager.ProcessPlayCard(gaction);
                    if (buffplay)
                    {
                      
                    }
                    break;
                case TubiEnums.cardGameAction.deactiveskill:
                    StartCoroutine(instantiateDeactiveEffectSkill(gaction));
                    break;

              }
            }

       /// <summary>
       /// Board access for every spawn, anchor lookup and slot list here; it must be assigned
       /// before processEffect or any cleaning method runs, since none of them check it for null.
       /// </summary>
       public UIDuelCardsManager CardManager;


        /// <summary>
        /// Clears all six center anchors with the card-aware overload, pairing player anchors with
        /// playerSlots and rival anchors with rivalSlots.
        /// </summary>
        public void CleanCenterAnchors()
        {
            clearAnchor(0, CardManager.myCenterAnchors, CardManager.playerSlots);
            clearAnchor(1, CardManager.myCenterAnchors,CardManager.playerSlots);
            clearAnchor(2, CardManager.myCenterAnchors, CardManager.playerSlots);
            clearAnchor(0, CardManager.rivalCenterAnchors, CardManager.rivalSlots);
            clearAnchor(1, CardManager.rivalCenterAnchors, CardManager.rivalSlots);
            clearAnchor(2, CardManager.rivalCenterAnchors, CardManager.rivalSlots);
        }

            /// <summary>
            /// Removes effects of one skill from the anchor for the given card slot; Any clears all
            /// six, and Tubi slots match no case and remove nothing.
            /// </summary>
            public void CleanCenterAnchor(TubiEnums.slotPosition slot, TubiEnums.cardSkills skill)
        {
            switch (slot)
            {
                case TubiEnums.slotPosition.PlayerCard1:
                    clearAnchor(0, CardManager.myCenterAnchors, skill);
                    break;
                case TubiEnums.slotPosition.PlayerCard2:
                    clearAnchor(1, CardManager.myCenterAnchors, skill);
                    break;
                case TubiEnums.slotPosition.PlayerCard3:
                    clearAnchor(2, CardManager.myCenterAnchors, skill);
                    break;
                case TubiEnums.slotPosition.RivalCard1:
                    clearAnchor(0, CardManager.rivalCenterAnchors, skill);
                    break;
                case TubiEnums.slotPosition.RivalCard2:
                    clearAnchor(1, CardManager.rivalCenterAnchors, skill);
                    break;
                case TubiEnums.slotPosition.RivalCard3:
                    clearAnchor(2, CardManager.rivalCenterAnchors, skill);
                    break;
                case TubiEnums.slotPosition.Any:
                    clearAnchor(0, CardManager.myCenterAnchors, skill);
                    clearAnchor(1, CardManager.myCenterAnchors, skill);
                    clearAnchor(2, CardManager.myCenterAnchors, skill);
                    clearAnchor(0, CardManager.rivalCenterAnchors, skill);
                    clearAnchor(1, CardManager.rivalCenterAnchors, skill);
                    clearAnchor(2, CardManager.rivalCenterAnchors, skill);
                    break;
            }
        }


        /// <summary>
        /// Destroys the anchor's children whose EffectsManager carries the given skill; children
        /// without one are left.
        /// </summary>
        private void clearAnchor(int num, Transform[] anchors, TubiEnums.cardSkills skill)
        {
            // Children are copied to a list first so destruction does not run against the
            // transform being enumerated.
            List<GameObject> destroylist = new List<GameObject>();

            foreach (Transform child in anchors[num])
            {
                destroylist.Add(child.gameObject);
            }

            foreach (var child in destroylist)
            {
                if(child.GetComponent<EffectsManager>() != null)
                {
                    if(child.GetComponent<EffectsManager>().skill == skill)
                    {
                        Destroy(child);
                    }
                }
               
            }
        }


        /// <summary>
        /// Destroys Normal-type children of one anchor, counting a child with no EffectsManager as
        /// Normal. Other types are kept only while the matching slot still has a UICardFiller below
        /// it. Example: a Normal hit plus an Aura under an occupied slot leaves the Aura; once the
        /// slot is empty, both go.
        /// </summary>
        public void clearAnchor(int num, Transform[] anchors, Transform [] slot)
        {
            bool hit_with_card = false;

            List<GameObject> destroylist = new List<GameObject>();

            foreach (Transform child in anchors[num])
            {
                TubiEnums.effectType Type = TubiEnums.effectType.Normal;

                if(child.gameObject.GetComponent<EffectsManager>() != null)
                {
                    Type = child.gameObject.GetComponent<EffectsManager>().Type;
                }
              

                if (Type == TubiEnums.effectType.Normal)
                {
                    destroylist.Add(child.gameObject);
                }
                else
                {
                    hit_with_card = true;
                    if (slot[num].GetComponentInChildren<UICardFiller>() == null)
                    {
                        destroylist.Add(child.gameObject);
                    }
                }
            }

            destroylist.ForEach(child => Destroy(child));


            // Queues reset unless a non-Normal effect was found and the slot still holds a card,
            // so kept effects keep their queue state. Both EffectsDamageQueue and EffectsQueue are
            // expected on the anchor object.
            if (!hit_with_card)
            {
                anchors[num].gameObject.GetComponent<EffectsDamageQueue>().Reset();
                anchors[num].gameObject.GetComponent<EffectsQueue>().Reset();
            }
             else if (slot[num].GetComponentInChildren<UICardFiller>() == null)
            {
                anchors[num].gameObject.GetComponent<EffectsDamageQueue>().Reset();
                anchors[num].gameObject.GetComponent<EffectsQueue>().Reset();
            }

          
        }

        /// <summary>
        /// Destroys every Aura-type child of the given transform whatever its skill; children
        /// without EffectsManager are kept, unlike in clearAnchor.
        /// </summary>
        public void clearAuras(Transform anchors)
        {
           

            List<GameObject> auras = new List<GameObject>();

            foreach (Transform child in anchors)
            {
                TubiEnums.effectType Type = TubiEnums.effectType.Normal;

                if(child.gameObject.GetComponent<EffectsManager>() != null)
                {
                    Type = child.gameObject.GetComponent<EffectsManager>().Type;
                    if(Type == TubiEnums.effectType.Aura)
                    {
                        auras.Add(child.gameObject);
                    }
                }
            }

            auras.ForEach(child => Destroy(child));

        }

        /// <summary>
        /// Like clearAuras, but only auras whose EffectsManager skill equals the given skill are
        /// destroyed.
        /// </summary>
        public void clearAura(Transform anchors, TubiEnums.cardSkills skill)
        {
           

            List<GameObject> auras = new List<GameObject>();

            foreach (Transform child in anchors)
            {
                TubiEnums.effectType Type = TubiEnums.effectType.Normal;

                if(child.gameObject.GetComponent<EffectsManager>() != null)
                {
                    Type = child.gameObject.GetComponent<EffectsManager>().Type;
                    TubiEnums.cardSkills cardSkill = child.gameObject.GetComponent<EffectsManager>().skill;
                    if(Type == TubiEnums.effectType.Aura)
                    {
                        if(skill == cardSkill)
                        {auras.Add(child.gameObject);}
                    }
                }
            }

            auras.ForEach(child => Destroy(child));

        }

         /// <summary>
         /// Hides every active-effect marker in CardManager.slotActiveEffects.
         /// </summary>
         public void disableAllSlotEffects()
        {

            foreach (Transform item in CardManager.slotActiveEffects)
            {
                item.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Shows only the marker at index num and hides the rest. Example: num 1 with three markers
        /// gives off, on, off; a num outside the array hides all of them.
        /// </summary>
        public void enableSlotEffect(int num)
        {
           for (int i = 0; i < CardManager.slotActiveEffects.Length; i++)
            {

                if (num == i)
                {
                    // Activation is skipped when the marker is already active.
                    if (!CardManager.slotActiveEffects[i].gameObject.activeSelf)
                    {
                        CardManager.slotActiveEffects[i].gameObject.SetActive(true);
                    }
                }
                else
                {
                    CardManager.slotActiveEffects[i].gameObject.SetActive(false);

                }
            }
        }
}
