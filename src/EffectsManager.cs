/*
 * Turns one duel game action into queued visual effects and then plays them back through public
 * calls made after LaunchEffect. LaunchEffect resolves the action's source and objective into card
 * fillers and slot transforms from UIDuelCardsManager. It routes each attribute change either to
 * an EffectsDamageQueue (damage, heal, shield, bomb) or to the EffectsQueue defined below (attack,
 * elixir, extra shield, extra life, mareo). The queues are found as components on transpos or
 * tubiCenter, which LaunchEffect sets, so it must run before any Queue or Show call. The Show,
 * StartAttack and PlaySound methods then step through those queues, fire Animator triggers and
 * sounds, and EndEffect destroys the object.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class EffectsManager : MonoBehaviour
{
    /// <summary>
    /// Duel viewer fetched in LaunchEffect; only AttackShake reads it, so shaking before
    /// LaunchEffect has no viewer to use.
    /// </summary>
    UIDuelViewer uidv;
    public UICardFiller cardOrigin;

    public UICardFiller cardDest;
    public UIDuelCardsManager cardManager;
    /// <summary>
    /// Position passed to LaunchEffect; its EffectsDamageQueue and EffectsQueue components receive
    /// every card-level effect queued by this manager.
    /// </summary>
    Transform transpos;
    public Transform slot;
    public Transform slotDest;
    public TubiEnums.effectType Type;

    /// <summary>
    /// Set to transpos only when the source or objective is a character (PlayerTubi or RivalTubi);
    /// the character damage, heal and shield methods do nothing while it is null.
    /// </summary>
    private Transform tubiCenter;

    /// <summary>
    /// Cached results of the latest GetComponent lookups on transpos and tubiCenter; each Queue or
    /// Show method looks the component up again before using it.
    /// </summary>
    private EffectsDamageQueue queue;
    private EffectsDamageQueue queuetubi;

    /// <summary>
    /// Damage queues that QueueBomb has filled and ShowBombDamage has not yet played;
    /// ShowBombDamage empties it.
    /// </summary>
    private List<EffectsDamageQueue> bombList;
    [HideInInspector]
    public TubiEnums.cardSkills skill;
    public DuelCardsReceive.GameActions action;
    private CardDefinition resultcard;
    private int amount;

    /// <summary>
    /// The list is created here rather than in LaunchEffect, so bombs queued across several calls
    /// accumulate until ShowBombDamage clears them.
    /// </summary>
    void Awake()
    {
        bombList = new List<EffectsDamageQueue>();
    }

    /// <summary>
    /// Stores the action, skill and manager, maps both ends of the action to transforms, then
    /// queues one effect per attribute value. The fields are not cleared first, so slot, slotDest
    /// and tubiCenter keep earlier values when a position matches no case.
    /// </summary>
    public void LaunchEffect(DuelCardsReceive.GameActions _action, UIDuelCardsManager CardManager, Transform position, TubiEnums.cardSkills _skill)
    {
        uidv = GM.Get().GetGUI(TubiEnums.GUIType.CARDSDUEL).screen.GetComponent<UIDuelViewer>();
        action = _action;
        skill = _skill;
        cardManager = CardManager;

        transpos = position;
        cardOrigin = CardManager.getCardFiller(_action.source);
        cardDest = CardManager.getCardFiller(_action.objetive);
        // Card sources map to index 0, 1 or 2 of the player or rival slot arrays. A character
        // source sets tubiCenter instead and leaves slot unchanged, so StartAttack then depends on
        // any earlier slot value.
        switch(_action.source)
        {
        case TubiEnums.slotPosition.PlayerCard1:
            slot = CardManager.playerSlots[0];
            break;
        case TubiEnums.slotPosition.PlayerCard2:
            slot = CardManager.playerSlots[1];
            break;
        case TubiEnums.slotPosition.PlayerCard3:
            slot = CardManager.playerSlots[2];
            break;
        case TubiEnums.slotPosition.RivalCard1:
            slot = CardManager.rivalSlots[0];
            break;
        case TubiEnums.slotPosition.RivalCard2:
            slot = CardManager.rivalSlots[1];
            break;
        case TubiEnums.slotPosition.RivalCard3:
            slot = CardManager.rivalSlots[2];
            break;
        case TubiEnums.slotPosition.PlayerTubi:
            tubiCenter = transpos;
            break;
        case TubiEnums.slotPosition.RivalTubi:
            tubiCenter = transpos;
            break;
        }

        // Same mapping for the objective, filling slotDest, which ShowCardDamage needs before it
        // plays anything.
        switch (_action.objetive)
        {
            case TubiEnums.slotPosition.PlayerCard1:
                slotDest = CardManager.playerSlots[0];
                break;
            case TubiEnums.slotPosition.PlayerCard2:
                slotDest = CardManager.playerSlots[1];
                break;
            case TubiEnums.slotPosition.PlayerCard3:
                slotDest = CardManager.playerSlots[2];
                break;
            case TubiEnums.slotPosition.RivalCard1:
                slotDest = CardManager.rivalSlots[0];
                break;
            case TubiEnums.slotPosition.RivalCard2:
                slotDest = CardManager.rivalSlots[1];
                break;
            case TubiEnums.slotPosition.RivalCard3:
                slotDest = CardManager.rivalSlots[2];
                break;
            case TubiEnums.slotPosition.PlayerTubi:
                tubiCenter = transpos;
                break;
            case TubiEnums.slotPosition.RivalTubi:
                tubiCenter = transpos;
                break;
        }

        // A null attribute list queues nothing; every entry is handled separately, so one action
        // can queue several effects of different kinds.
        if (_action.attrValues != null)
        {
            List<DuelCardsReceive.GameActionValues> attrs = _action.attrValues;
            for (int i = 0; i < attrs.Count; i++)
            {
                switch (attrs[i].attribute)
                {
                    // Attack changes go to the EffectsQueue with slot Any. The amount and expected
                    // final value travel together, and ShowNext chooses which one to apply.
                    case TubiEnums.attributes.attack:

                        Debug.Log("modificamos el valor de ataque en:" + attrs[i].amount + " el valor actual tiene que ser : " + attrs[i].currentValue);
                        QueueCardAttackBuff(action.card, attrs[i].amount, attrs[i].currentValue, this, TubiEnums.attributes.attack);
                        break;
                    // The objective travels with elixir entries so ShowNext can tell a RivalTubi
                    // target (rival elixir) from any other target (own elixir).
                    case TubiEnums.attributes.elixir:
                        QueueElixir(action.card, attrs[i].amount, attrs[i].currentValue, this, TubiEnums.attributes.elixir, _action.objetive);
                        break;
                    case TubiEnums.attributes.health:
                        //Especial hardcoded por skill (ej: explosion)
                        particularSkillBehaviour(skill, attrs[i].amount);

                        // Negative amounts are damage. A card objective uses the card queue on
                        // transpos; either character objective uses the character queue on
                        // tubiCenter, and both character branches make the same call.
                        if (attrs[i].amount < 0)
                        {
                            if (_action.objetive != TubiEnums.slotPosition.PlayerTubi && _action.objetive != TubiEnums.slotPosition.RivalTubi)
                            {
                                resultcard = action.card;
                                amount = attrs[i].amount;
                                QueueCardDamage(action.card, attrs[i].amount, attrs[i].currentValue, this,cardDest);
                            }
                            else if (_action.objetive != TubiEnums.slotPosition.PlayerTubi)
                            {
                                amount = attrs[i].amount;
                                QueueCharacterDamage( attrs[i].amount, attrs[i].currentValue, this,cardOrigin);
                            }
                            else
                            {
                                amount = attrs[i].amount;
                                QueueCharacterDamage(attrs[i].amount, attrs[i].currentValue, this,cardOrigin);
                            }

                        }
                        else //Es curacion
                        {

                            if (_action.objetive != TubiEnums.slotPosition.PlayerTubi && _action.objetive != TubiEnums.slotPosition.RivalTubi)
                            {
                                if (attrs[i].amount != 0) {
                                    amount = attrs[i].amount;
                                    QueueCardHeal(action.card, attrs[i].amount, attrs[i].currentValue, this, cardDest);
                                }
                            }
                            else if (_action.objetive != TubiEnums.slotPosition.PlayerTubi)
                            {
                                amount = attrs[i].amount;
						                QueueCharacterHeal( attrs[i].amount, attrs[i].currentValue, this,cardOrigin);
                            }
                            else
                            {
                                amount = attrs[i].amount;
						                QueueCharacterHeal( attrs[i].amount, attrs[i].currentValue, this,cardOrigin);
                            }

                        }

                    break;
                // QueueCardShieldBuff drops the sign of the amount, and it passes the objective so
                // ShowNext can set a character's shield instead of a card's.
                case TubiEnums.attributes.extraEscudo:

                        QueueCardShieldBuff(action.card, attrs[i].amount, attrs[i].currentValue, this, TubiEnums.attributes.extraEscudo, _action.objetive);
                        break;
                case TubiEnums.attributes.extralife:
                    
                        Debug.Log("modificamos el valor de extralife en:" + attrs[i].amount + " el valor actual tiene que ser : " + attrs[i].currentValue);
                        QueueCardLifeBuff(action.card, attrs[i].amount, attrs[i].currentValue, this, TubiEnums.attributes.extralife);
                        break;
                // For Super_Ataque the mareo marker at the card's position is removed at once
                // through the card manager, with side index 1 and nothing queued; any other skill
                // queues the change for ShowNext.
                case TubiEnums.attributes.mareo:
                        if (skill!=TubiEnums.cardSkills.Super_Ataque)
                            QueueCardLifeBuff(action.card, attrs[i].amount, attrs[i].currentValue, this, TubiEnums.attributes.mareo);
                        else
                            cardManager.DestroyMareo(1,action.card.posicion);
                        break;
                /* SHIELD */
                case TubiEnums.attributes.shield:
                    // Shield entries with amount 0 are ignored. Character objectives use
                    // tubiCenter's damage queue and card objectives use transpos's.
                    if (_action.objetive == TubiEnums.slotPosition.PlayerTubi || _action.objetive == TubiEnums.slotPosition.RivalTubi)
                    {
                        if (attrs[i].amount != 0)
                            QueueCharacterShieldDamage(action.card, this, attrs[i].attribute, attrs[i].amount);
                    }
                    else
                    {
                        if (attrs[i].amount != 0)
                            QueueShieldDamage(action.card, this, attrs[i].attribute, attrs[i].amount);
                    }
                    break;
                }

            }
        }
    }

    /// <summary>
    /// The amount is forced negative whatever sign the caller passes. For example, 3 or -3 both
    /// queue -3 together with the expected final health cvalue and the filler to refresh.
    /// </summary>
    public void QueueCardDamage(CardDefinition cdef, int amount, int cvalue, EffectsManager EM, UICardFiller cf)
    {
        if (transpos != null)
        {
            queue = transpos.GetComponent<EffectsDamageQueue>();
            queue.addDamage(cdef, -Mathf.Abs(amount),cvalue, EM, cf);
        }
    }

    /// <summary>
    /// Queues an attack change for ShowNext with slot Any. When transpos has no EffectsQueue, the
    /// change is logged as an error and dropped.
    /// </summary>
    public void QueueCardAttackBuff(CardDefinition cdef, int amount, int cvalue, EffectsManager EM, TubiEnums.attributes attribute)
    {

        if (transpos != null)
        {
            EffectsQueue q = transpos.GetComponent<EffectsQueue>();
            Debug.Log("Encolamos en el objecto:" + (q != null ? EffectsManager.GetGameObjectPath(q.gameObject) : transpos.name));
            if (q!=null)
                q.addModificator(cdef, amount, cvalue, EM, attribute, TubiEnums.slotPosition.Any);
            else
                Debug.LogError("La cola no existe: "+transpos.name);
        }
    }

    /// <summary>
    /// The same as the attack buff except the caller's slot is kept, and ShowNext uses it to choose
    /// which side's elixir changes.
    /// </summary>
    public void QueueElixir(CardDefinition cdef, int amount, int cvalue, EffectsManager EM, TubiEnums.attributes attribute, TubiEnums.slotPosition slot)
    {

        if (transpos != null)
        {
            Debug.Log("encolamos la peticion");
            EffectsQueue q = transpos.GetComponent<EffectsQueue>();
            if (q != null)
                q.addModificator(cdef, amount, cvalue, EM, attribute, slot);
            else
                Debug.LogError("La cola no existe: " + transpos.name);
        }
    }

    /// <summary>
    /// Used both for extralife and for mareo. With slot Any, ShowNext's mareo side test relies on
    /// the numeric value of Any.
    /// </summary>
    public void QueueCardLifeBuff(CardDefinition cdef, int amount, int cvalue, EffectsManager EM, TubiEnums.attributes attribute)
    {

        if (transpos != null)
        {
            EffectsQueue q = transpos.GetComponent<EffectsQueue>();
            Debug.Log("Encolamos en el objecto:" + (q != null ? EffectsManager.GetGameObjectPath(q.gameObject) : transpos.name));
            if (q != null)
                q.addModificator(cdef, amount, cvalue, EM, attribute, TubiEnums.slotPosition.Any);
            else
                Debug.LogError("La cola no existe: " + transpos.name);
        }
    }
    /// <summary>
    /// The amount is made positive, e.g. -2 becomes 2. The slot is kept only for the two character
    /// positions and replaced by Any for cards, which is the rule ShowNext's extraEscudo case
    /// follows.
    /// </summary>
    public void QueueCardShieldBuff(CardDefinition cdef, int amount, int cvalue, EffectsManager EM, TubiEnums.attributes attribute,TubiEnums.slotPosition slot)
    {

        if (transpos != null)
        {
            EffectsQueue q = transpos.GetComponent<EffectsQueue>();
            if (q != null)
            {
                Debug.Log("Add Modificator ExtraEscudo:" + slot);
                if (slot == TubiEnums.slotPosition.RivalTubi|| slot == TubiEnums.slotPosition.PlayerTubi)
                    q.addModificator(cdef, Mathf.Abs(amount), cvalue, EM, attribute, slot);
                else
                    q.addModificator(cdef, Mathf.Abs(amount), cvalue, EM, attribute, TubiEnums.slotPosition.Any);
            }
            else
                Debug.LogError("La cola no existe: " + transpos.name);
        }
    }

    /// <summary>
    /// Passes the amount and attribute unchanged to the card damage queue on transpos, unlike the
    /// health methods, which normalise the sign.
    /// </summary>
    public void QueueShieldDamage(CardDefinition cdef, EffectsManager EM, TubiEnums.attributes attribute, int amount)
    {
        if (transpos != null)
        {
            queue = transpos.GetComponent<EffectsDamageQueue>();
            queue.addShieldDamage(cdef, EM, attribute, amount);
        }
    }

    public void QueueCharacterShieldDamage(CardDefinition cdef, EffectsManager EM, TubiEnums.attributes attribute, int amount)
    {
        if (tubiCenter != null)
        {
            queuetubi = tubiCenter.GetComponent<EffectsDamageQueue>();
            queuetubi.addShieldDamage(cdef, EM, attribute, amount);
        }
    }
    /// <summary>
    /// Counterpart of QueueCardDamage that forces the amount positive, so heals and damage share
    /// one queue and are told apart by sign.
    /// </summary>
    public void QueueCardHeal(CardDefinition cdef, int amount, int cvalue, EffectsManager EM,UICardFiller cf)
    {
        if (transpos != null)
        {
            queue = transpos.GetComponent<EffectsDamageQueue>();
            queue.addDamage(cdef, Mathf.Abs(amount),cvalue, EM, cf);
        }
    }


    /// <summary>
    /// Needs both transpos and a source slot. The Animator on the slot's parent gets "AttackPlayer"
    /// for player-side objectives and "RivalPlayer" for rival-side ones; any other objective fires
    /// nothing.
    /// </summary>
    public void StartAttack()
    {
        if (transpos != null && slot != null)
        {
            switch (action.objetive)
            {
                case TubiEnums.slotPosition.PlayerCard1:
                    slot.parent.GetComponent<Animator>().SetTrigger("AttackPlayer");
                    break;
                case TubiEnums.slotPosition.PlayerCard2:
                    slot.parent.GetComponent<Animator>().SetTrigger("AttackPlayer");
                    break;
                case TubiEnums.slotPosition.PlayerCard3:
                    slot.parent.GetComponent<Animator>().SetTrigger("AttackPlayer");
                    break;
                case TubiEnums.slotPosition.RivalCard1:
                    slot.parent.GetComponent<Animator>().SetTrigger("RivalPlayer");
                    break;
                case TubiEnums.slotPosition.RivalCard2:
                    slot.parent.GetComponent<Animator>().SetTrigger("RivalPlayer");
                    break;
                case TubiEnums.slotPosition.RivalCard3:
                    slot.parent.GetComponent<Animator>().SetTrigger("RivalPlayer");
                    break;
                case TubiEnums.slotPosition.PlayerTubi:
                    slot.parent.GetComponent<Animator>().SetTrigger("AttackPlayer");
                    break;
                case TubiEnums.slotPosition.RivalTubi:
                    slot.parent.GetComponent<Animator>().SetTrigger("RivalPlayer");
                    break;
            }
        }
    }

    /// <summary>
    /// Plays the next entry from the character queue on tubiCenter; does nothing when no character
    /// was involved.
    /// </summary>
    public void ShowCharacterDamage()
    {
        if (tubiCenter != null)
        {
            queuetubi = tubiCenter.GetComponent<EffectsDamageQueue>();
            queuetubi.NextDamage();
        }
    }

    /// <summary>
    /// Card queue first. The character queue is used only when transpos is null, so a heal queued
    /// on tubiCenter is skipped whenever transpos is also set.
    /// </summary>
    public void ShowCardHeal()
    {
        Debug.Log("enseñamos el heal");
        if (transpos != null)
        {
            queue = transpos.GetComponent<EffectsDamageQueue>();
            Debug.Log("transpos no es nulo!! paalnte" + queue);
            queue.NextDamage();
        }
        else if (tubiCenter != null)
        {
            Debug.Log("Tubicenter!!!!");
            queuetubi = tubiCenter.GetComponent<EffectsDamageQueue>();
            queuetubi.NextDamage();
        }
    }

    /// <summary>
    /// Plays every pending entry of the card damage queue on transpos in one call instead of one at
    /// a time.
    /// </summary>
    public void ShowAllCardsHeal()
    {
        if (transpos != null)
        {
            queue = transpos.GetComponent<EffectsDamageQueue>();
            queue.ShowAll();
        }
    }

    /// <summary>
    /// Needs the destination slot as well. After the next entry is played, the "Damage" trigger is
    /// set on the destination's parent Animator if it has one.
    /// </summary>
    public void ShowCardDamage()
    {
        if (transpos != null && slotDest != null)
        {

            queue = transpos.GetComponent<EffectsDamageQueue>();
            Debug.Log("SHOW:" + EffectsManager.GetGameObjectPath(queue.gameObject));
            queue.NextDamage();
            if (slotDest.parent.GetComponent<Animator>() != null)
            {
                slotDest.parent.GetComponent<Animator>().SetTrigger("Damage");
            }
        }
    }

    /// <summary>
    /// Applies every remaining buff in the EffectsQueue on transpos at once, starting from its
    /// current index.
    /// </summary>
    public void ShowAllBuff()
    {

        if (transpos != null)
        {
            EffectsQueue q = transpos.GetComponent<EffectsQueue>();
            if (q != null)
                q.RunAll();
            else
                Debug.LogError("Error la llamar a la cola de buffos:" + transpos.name);
        }
        else
            Debug.LogError("Error la llamar a la cola de buffos:" +transpos);


    }


    /// <summary>
    /// The hex string is parsed into a Color, but the EffectsQueue's NextBuff below advances one
    /// entry whatever color it receives.
    /// </summary>
    public void ShowBuff(string hexcolor)
    {
        Debug.Log("Color:!!!!!:" + hexcolor);
        Color c = new Color();
        ColorUtility.TryParseHtmlString(hexcolor, out c);
        if (transpos != null)
        {
            EffectsQueue q = transpos.GetComponent<EffectsQueue>();
            if (q != null)
                q.NextBuff(c);
            else
                Debug.LogError("Error la llamar a la cola de buffos:" + transpos.name);
        }
        else
            Debug.LogError("Error la llamar a la cola de buffos:" + transpos);

    }

    /// <summary>
    /// Queues one explosion hit on a card slot. It overwrites the shared slot field, which
    /// LaunchEffect sets from the source and StartAttack reads, with that slot's center anchor.
    /// </summary>
    public void QueueBomb(EffectsManager EM, UIDuelCardsManager CardManager, TubiEnums.slotPosition slotPos, int amount)
    {
        cardManager = CardManager;

        CardDefinition carddef = null ;

        // Card positions map to index 0, 1 or 2 of the anchor and side arrays. A character
        // position matches no case, so slot keeps its previous value and carddef stays null.
        switch (slotPos)
        {
            case TubiEnums.slotPosition.PlayerCard1:
                slot = CardManager.myCenterAnchors[0];
                carddef = CardManager.myside[0];
                break;
            case TubiEnums.slotPosition.PlayerCard2:
                slot = CardManager.myCenterAnchors[1];
                carddef = CardManager.myside[1];
                break;
            case TubiEnums.slotPosition.PlayerCard3:
                slot = CardManager.myCenterAnchors[2];
                carddef = CardManager.myside[2];
                break;
            case TubiEnums.slotPosition.RivalCard1:
                slot = CardManager.rivalCenterAnchors[0];
                carddef = CardManager.otherside[0];
                break;
            case TubiEnums.slotPosition.RivalCard2:
                slot = CardManager.rivalCenterAnchors[1];
                carddef = CardManager.otherside[1];
                break;
            case TubiEnums.slotPosition.RivalCard3:
                slot = CardManager.rivalCenterAnchors[2];
                carddef = CardManager.otherside[2];
                break;
        }
        // The card definition falls back to the filler's played card when the side array has none.
        // The expected final health is health minus the absolute amount, e.g. health 5 and amount
        // -2 queue -2 with final value 3.
        if (slot != null)
        {
            UICardFiller f = CardManager.getCardFiller(slotPos);
            if (carddef == null && f != null)
            {
                carddef = f.currentplayedcard;
            }
            Debug.Log("Encolando el daño:" + EffectsManager.GetGameObjectPath(slot.gameObject) + " la definicion de la carta:" + carddef);
            if (carddef != null)
            {
                Debug.Log("La carta es: " + carddef.id);
            }
            Debug.Log("encolamos este daño BOMBA:" + -Mathf.Abs(amount));
            queue = slot.GetComponent<EffectsDamageQueue>();
            queue.addDamage(carddef, -Mathf.Abs(amount),carddef.health - Mathf.Abs(amount),EM,f);

            // The queue is kept so ShowBombDamage can play this hit together with the other bomb
            // hits.
            bombList.Add(queue);
        }
    }

    /// <summary>
    /// Plays one entry from each queue collected by QueueBomb and then empties the list. Nothing
    /// happens, and the list is kept, while cardManager is null.
    /// </summary>
    public void ShowBombDamage()
    {
        if (cardManager != null)
        {
            foreach (EffectsDamageQueue edq in bombList)
            {
                Debug.Log("SHOW:" + EffectsManager.GetGameObjectPath(edq.gameObject));
                if (edq != null)
                {
                    edq.NextDamage();
                }
            }
            bombList.Clear();
        }
    }
    /// <summary>
    /// Pushes a card definition to the destination filler so the card display shows its new values.
    /// </summary>
    public void UpdateCard(CardDefinition card)
    {
        if (cardDest != null)
            cardDest.SetCardDefinition(card);
    }

    /// <summary>
    /// Character damage is queued with no card definition. The amount is forced negative, as for
    /// cards, and the filler passed in is the source card's.
    /// </summary>
    public void QueueCharacterDamage(int amount,int cvalue, EffectsManager EM,UICardFiller cf)
    {
        if (tubiCenter != null)
        {
            queuetubi = tubiCenter.GetComponent<EffectsDamageQueue>();
            queuetubi.addDamage(null,-Mathf.Abs(amount),cvalue,EM,cf);
        }
    }

    /// <summary>
    /// Character heal with the amount forced positive, queued on the same tubiCenter queue as
    /// character damage.
    /// </summary>
    public void QueueCharacterHeal(int amount, int cvalue, EffectsManager EM,UICardFiller cf)
    {
        if (tubiCenter != null)
        {
            queuetubi = tubiCenter.GetComponent<EffectsDamageQueue>();
            queuetubi.addDamage(null, Mathf.Abs(amount),cvalue,EM,cf);
        }
    }

    /// <summary>
    /// Destroys this manager's GameObject, ending the effect; any later call on this instance finds
    /// the object destroyed.
    /// </summary>
    public void EndEffect()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// Starts the viewer's Shake coroutine on this object with 0.2 and 0.03, so the shake runs only
    /// while the effect object exists.
    /// </summary>
    public void AttackShake()
    {
        IEnumerator shake = uidv.Shake(0.2f, 0.03f,uidv.gameObject);
        StartCoroutine(shake);
    }

	public void PlaySoundAttack()
	{
		SoundManager.playSound("Duel_Attack", 0.0f);
	}

	public void PlaySoundHealth()
	{
		SoundManager.playSound("Duel_Health", 0.0f);
	}

	public void PlaySoundBuff()
	{
		SoundManager.playSound("Duel_Buff", 0.0f);
	}

	public void PlaySoundDamage()
	{
		SoundManager.playSound("Duel_Curse", 0.0f);
	}

    /// <summary>
    /// Only Explosion has extra behaviour. Each enum position other than the two characters with a
    /// card filler gets a bomb of the same amount, e.g. three filled slots give three entries in
    /// bombList.
    /// </summary>
    private void particularSkillBehaviour(TubiEnums.cardSkills skill, int amount)
    {
        if (skill == TubiEnums.cardSkills.Explosion)
        {
            // Iteramos todas las cartas
            foreach (TubiEnums.slotPosition slotPos in Enum.GetValues(typeof(TubiEnums.slotPosition)))
            {
                if (slotPos != TubiEnums.slotPosition.PlayerTubi && slotPos != TubiEnums.slotPosition.RivalTubi)
                {
                    UICardFiller cardslot = cardManager.getCardFiller(slotPos);
                    if (cardslot != null)
                    {
                        Debug.Log("Encolando efecto de la bomba:" + slotPos + " cantidad:" + amount);
                        QueueBomb(this, cardManager, slotPos, amount);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Walks the parents up to the root and prepends each name, e.g. Slot under Board under Canvas
    /// gives "/Canvas/Board/Slot". Used only to label log lines.
    /// </summary>
    public static string GetGameObjectPath(GameObject obj)
    {
        string path = "/" + obj.name;
        while (obj.transform.parent != null)
        {
            obj = obj.transform.parent.gameObject;
            path = "/" + obj.name + path;
        }
        return path;
    }

    /// <summary>
    /// Same as ShowAllBuff without the null check on transpos and without the error logs.
    /// </summary>
    public void runAllEffect()
    {
        EffectsQueue q = transpos.GetComponent<EffectsQueue>();
        if (q != null)
            q.RunAll();
    }
}

/* La cola de efectos, sobre todo para todo tipo de buffos */
public class EffectsQueue : MonoBehaviour
{
    /// <summary>
    /// One pending buff: the attribute, the change and the expected final value, the card, the
    /// manager whose card manager and destination filler get updated, and the target slot.
    /// </summary>
    public struct cardmodification
	{
        public TubiEnums.attributes attribute;
        public int amount;
        public EffectsManager EM;
        public int currentvalue;
        public CardDefinition carddef;
        public Color32 color;
        public TubiEnums.slotPosition slot;
    }
    /// <summary>
    /// Entries are never removed while the game runs. current_index marks the next one to play, and
    /// only Reset clears the list and rewinds the index.
    /// </summary>
    private List<cardmodification> queue;
    int current_index;

    private const float elapsed_time_damages = 0.25f;
    private bool showing;
    // Use this for initialization
    void Start()
    {
        // The list is created here, so addModificator and ShowNext depend on Start having run.
        queue = new List<cardmodification>();
        current_index = 0;
    }
    /// <summary>
    /// Removes every child transform, drops all pending entries and rewinds so the queue can be
    /// reused.
    /// </summary>
    public void Reset()
    {
        transform.RemoveAllChildren();
        queue.Clear();
        current_index = 0;
    }
    /// <summary>
    /// Appends one entry to the end, so entries play in the order they were queued; the color field
    /// is left at its default.
    /// </summary>
    public void addModificator(CardDefinition cdef, int amount,int cvalue, EffectsManager EM, TubiEnums.attributes attribute, TubiEnums.slotPosition slot)
    {
        cardmodification cm = new cardmodification();
        cm.EM = EM;
        cm.amount = amount;
        cm.currentvalue = cvalue;
        cm.carddef = cdef;
        cm.attribute = attribute;
        cm.slot = slot;

        queue.Add(cm);
    }

    void Update()
    {

    }

    /* Cuando llamamos al show aquí desencolamos en cada turno el siguiente */
    public void NextBuff(Color32 c)
    {
        ShowNext();
    }
    /// <summary>
    /// Plays every remaining entry in order. Because ShowNext advances the index once per entry,
    /// the loop ends when the index reaches the count.
    /// </summary>
    public void RunAll()
    {
        while (current_index < queue.Count)
        {
            ShowNext();
        }
    }
    /// <summary>
    /// Applies the entry at current_index and advances by one, even when the amount is 0 and
    /// nothing is applied. When every entry has been played, the call does nothing.
    /// </summary>
    public void ShowNext()
    {
        while (showing)
        {
        }

        showing = true;
        // showing is set for the duration of one entry and cleared in finally, even when a case
        // throws.
        try
        {
        if (queue.Count > current_index)
        {
            /* Sacamos el buffo / desbuffo de la cola  */
            int amount = queue[current_index].amount;
            int cvalue = queue[current_index].currentvalue;
            if (amount != 0)
            {
                /* Dependiendo del atributo aplicamos cambios */
                switch (queue[current_index].attribute)
                {
                    // For cards from the new server the attack becomes cvalue + amount, e.g. 3 + 2
                    // = 5; otherwise amount is added to bonusAttack. The destination filler then
                    // shows the updated card.
                    case TubiEnums.attributes.attack:

                        if (queue[current_index].carddef != null)
                        {
                            if (queue[current_index].carddef.newserver == 1)
                                queue[current_index].carddef.attack = cvalue + amount;
                            else
                                queue[current_index].carddef.bonusAttack += amount;

                            if (queue[current_index].EM.cardDest != null)
                            {
                                queue[current_index].EM.cardDest.SetCardDefinition(queue[current_index].carddef);
                                queue[current_index].EM.cardDest.ChangeAttackColor(false, queue[current_index].carddef.level);
                            }

                        }
                        break;
                    // Health is set to the expected value plus the change, then shown on the
                    // destination filler with the health color for the card's level.
                    case TubiEnums.attributes.health:
                        Debug.Log("health!!!"+queue[current_index].slot);
                        if (queue[current_index].carddef != null)
                        {
                            queue[current_index].carddef.health = cvalue + amount;
                            if (queue[current_index].EM.cardDest != null)
                            {
                                queue[current_index].EM.cardDest.SetCardDefinition(queue[current_index].carddef);
                                queue[current_index].EM.cardDest.ChangeHealthColor(queue[current_index].carddef.level);
                            }
                        }
                        break;
                    // RivalTubi sets shield index 1 and PlayerTubi sets index 0 on the card
                    // manager; any other slot sets the shield on the destination card filler.
                    case TubiEnums.attributes.extraEscudo:
                        Debug.Log("extraescudo!!!" + queue[current_index].slot);
                        if (queue[current_index].slot == TubiEnums.slotPosition.RivalTubi || queue[current_index].slot == TubiEnums.slotPosition.PlayerTubi)
                        {
                            if (queue[current_index].slot == TubiEnums.slotPosition.RivalTubi)
                                queue[current_index].EM.cardManager.setShield(1, queue[current_index].amount);
                            else
                                queue[current_index].EM.cardManager.setShield(0, queue[current_index].amount);
                        }
                        else if(queue[current_index].EM.cardDest != null)
                        {
                            queue[current_index].EM.cardDest.setShield(amount);
                        }
                        break;
                    // For new-server cards health becomes cvalue + amount capped at health_max,
                    // e.g. 4 + 3 with a max of 6 gives 6; otherwise amount is added to
                    // bonusHealth.
                    case TubiEnums.attributes.extralife:
                        Debug.Log("ExtraLife!!!!!!!");
                        if (queue[current_index].carddef != null)
                        {
                            if (queue[current_index].carddef.newserver == 1)
                                queue[current_index].carddef.health = Mathf.Min(queue[current_index].currentvalue + amount, queue[current_index].carddef.health_max);
                            else
                                queue[current_index].carddef.bonusHealth += amount;
                          
                            if (queue[current_index].EM.cardDest != null)
                            {
                                queue[current_index].EM.cardDest.SetCardDefinition(queue[current_index].carddef);
                                queue[current_index].EM.cardDest.ChangeHealthColor(queue[current_index].carddef.level);
                            }
                        }
                        break;
                    // Entries targeting RivalTubi change the rival's elixir; every other slot, Any
                    // included, changes the player's.
                    case TubiEnums.attributes.elixir:
                        Debug.Log("Desencolamos el Elixir!!!!!!");
                        if(queue[current_index].slot == TubiEnums.slotPosition.RivalTubi)
                            queue[current_index].EM.cardManager.changeRivalElixir(queue[current_index].amount);
                        else
                            queue[current_index].EM.cardManager.changeElixir(queue[current_index].amount);

                        break;
                    // Shield entries only log here; shield effects go through EffectsDamageQueue.
                    case TubiEnums.attributes.shield:
                        Debug.Log("Encolamos shield!!!!!!");
                        break;
	                // Side index 0 for slot values below 4 and 1 otherwise. A positive amount
	                // shows the mareo marker at the card's position, and zero is never reached
	                // because zero amounts are skipped above.
	                case TubiEnums.attributes.mareo:
		                Debug.Log("quitamos el mareo o lo ponemos!!!!!!");
		                int t = 1;
		                if ((int)queue[current_index].slot < 4)
		                    t = 0; //Es nuestra carta
		                if(queue[current_index].amount > 0)
		                    queue[current_index].EM.cardManager.ShowMareo(t,queue[current_index].carddef.posicion);
		                else
                            queue[current_index].EM.cardManager.DestroyMareo(t,queue[current_index].carddef.posicion);
		                break;
	               
                }
                // Moves to the next entry only after this entry's changes have been applied.
                current_index += 1;
            }
            else
            {
                current_index += 1;
            }
            
        }
        }
        finally
        {
            showing = false;
        }
    }
}
