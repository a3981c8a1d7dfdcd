/*
 * Drives the board and hand display of a three-lane card duel: it builds card views from player
 * data, keeps them in step with later board snapshots and with play and remove actions, and lights
 * attack, ability and action markers around each occupied lane. Board state lives in
 * myside/otherside and in the UICardFiller children of the slot transforms, and most lookups read
 * those children back. Elixir and health go through updatevalues, which animates the pip rows by
 * coroutine and then re-checks which hand cards are affordable. changeElixir and changeRivalElixir
 * feed it relative changes from the stored values. Init must run first, since it sets the
 * controller and viewer references and sizes the side lists that later calls index by lane.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DB;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// The serialized arrays must be wired in the scene with at least three player slots, three rival
/// slots and six tutorial highlight objects, as the fixed indices used below expect.
/// </summary>
public class UIDuelCardsManager : MonoBehaviour
{
    /// <summary>
    /// Each marker array holds one object per side. DeactivateMarkers clears index 0 for player
    /// slots and index 1 for rival slots, while PlaceAttackMarkers indexes by the cast of its side
    /// argument. In PlaceAttackMarkers, card 1 of a side uses the Left arrays, card 2 the Center
    /// arrays and card 3 the Right arrays.
    /// </summary>
    [Header("Attack and Actions")]
    [SerializeField] private GameObject[] cardRightAttackCenterGo;
    [SerializeField] private GameObject[] cardRightAttackLeftGo;
    [SerializeField] private GameObject[] cardCenterAttackRightGo;
    [SerializeField] private GameObject[] cardCenterAttackCenterGo;
    [SerializeField] private GameObject[] cardCenterAttackLeftGo;
    [SerializeField] private GameObject[] cardLeftAttackCenterGo;
    [SerializeField] private GameObject[] cardLeftAttackRightGo;
    [SerializeField] private GameObject[] cardRightHabilityBlueCenterGo;
    [SerializeField] private GameObject[] cardRightHabilityBlueLeftGo;
    [SerializeField] private GameObject[] cardCenterHabilityBlueRightGo;
    [SerializeField] private GameObject[] cardCenterHabilityBlueCenterGo;
    [SerializeField] private GameObject[] cardCenterHabilityBlueLeftGo;
    [SerializeField] private GameObject[] cardLeftHabilityBlueCenterGo;
    [SerializeField] private GameObject[] cardLeftHabilityBlueRightGo;

    /// <summary>
    /// Action markers are lit by positive left or right values. The blue ability markers above are
    /// lit by negative values.
    /// </summary>
    [SerializeField] private GameObject[] cardCenterActionLeftGo;
    [SerializeField] private GameObject[] cardCenterActionRightGo;
    [SerializeField] private GameObject[] cardRightActionLeftGo;
    [SerializeField] private GameObject[] cardLeftActionRightGo;
    
    
    
    /// <summary>
    /// These are single preview markers, not split by side. Only the placeholder branch of
    /// PlaceAttackMarkers lights them, and only for player positions. The two
    /// UnPlaceAttackMarkersHolders methods clear them.
    /// </summary>
    [Header("Attack and Actions PlaceHolders")]
    [SerializeField] private GameObject PLcardRightAttackCenterGo;
    [SerializeField] private GameObject PLcardRightAttackLeftGo;
    [SerializeField] private GameObject PLcardCenterAttackRightGo;
    [SerializeField] private GameObject PLcardCenterAttackCenterGo;
    [SerializeField] private GameObject PLcardCenterAttackLeftGo;
    [SerializeField] private GameObject PLcardLeftAttackCenterGo;
    [SerializeField] private GameObject PLcardLeftAttackRightGo;

    [SerializeField] private GameObject PLcardRightHabilityBlueCenterGo;
    [SerializeField] private GameObject PLcardRightHabilityBlueLeftGo;
    [SerializeField] private GameObject PLcardCenterHabilityBlueRightGo;
    [SerializeField] private GameObject PLcardCenterHabilityBlueCenterGo;
    [SerializeField] private GameObject PLcardCenterHabilityBlueLeftGo;
    [SerializeField] private GameObject PLcardLeftHabilityBlueCenterGo;
    [SerializeField] private GameObject PLcardLeftHabilityBlueRightGo;

    [SerializeField] private GameObject PLcardLeftActionRightGo;
    [SerializeField] private GameObject PLcardCenterActionRightGo;
    [SerializeField] private GameObject PLcardCenterActionLeftGo;
    [SerializeField] private GameObject PLcardRightActionLeftGo;
    
    /// <summary>
    /// These farther markers are lit only when a side-lane card's right or left value is above 2.
    /// UnPlaceAttackMarkersHolders clears them, but the per-slot variant does not.
    /// </summary>
    [SerializeField] private GameObject PLcardLeftActionRightRightGo;
    [SerializeField] private GameObject PLcardRightActionLeftLeftGo;
    
                    
    /// <summary>
    /// Slots are indexed by lane 0 to 2. A card view is found by reading the slot's UICardFiller
    /// child, so each board slot should hold at most one.
    /// </summary>
    [SerializeField] public Transform[] handSlots;
    [SerializeField] public Transform[] playerSlots;
    [SerializeField] public Transform[] rivalSlots;
    /// <summary>
    /// Center anchors share the lane index with the slots and parent the stun and death effects.
    /// </summary>
    [SerializeField] public Transform[] myCenterAnchors;
    [SerializeField] public Transform[] rivalCenterAnchors;
    /// <summary>
    /// Tutorial highlights use indices 0 to 2 for the player lanes and 3 to 5 for the rival lanes,
    /// as enabletutorialSlotEffect maps them.
    /// </summary>
    [SerializeField] public Transform[] tutorialslotActiveEffects;
    [SerializeField] public Transform[] slotActiveEffects;

    private List<CardDefinition> hand;
    /// <summary>
    /// Card definitions by lane, sized by Init to three null entries and filled as cards are placed
    /// on each side.
    /// </summary>
    public List<CardDefinition> myside;
    public List<CardDefinition> otherside;

    [SerializeField] private Image nextCardImage;
    [SerializeField] private Image nextMarcoCardImage;
    [SerializeField] public TextMeshProUGUI nextCardElixir;
    /// <summary>
    /// The shield object and text are indexed by side, and setShield keeps them in step with
    /// gamecontroller.ShieldValue.
    /// </summary>
    [SerializeField] private GameObject[] Shield;
    [SerializeField] private TextMeshProUGUI[] ShieldText;

    public GameObject cardPrefab;

    /// <summary>
    /// Frame sprites for the next-card preview, chosen by FillQualityMarco from the card's quality
    /// or its tubi value.
    /// </summary>
    [Header("Marcos de las cartas")]
    public Sprite commonSprite;
    public Sprite rareSprite;
    public Sprite epicSprite;
    public Sprite legendarySprite;
    public Sprite redSprite;

    private CardGameController gamecontroller;
    private UIDuelViewer duelviewer;

    // Cosas de elixir
    public EffectsDamageQueue ownHealthQueue;
    /// <summary>
    /// updatevalues pushes health into lifeValue. changeElixir and changeRivalElixir read it back,
    /// so a change of elixir keeps the current health.
    /// </summary>
    public EffectsDamageQueue rivalHealthQueue;
    public EffectsQueue ownEffectQueue;
    public EffectsQueue rivalEffectQueue;


    /// <summary>
    /// Elixir pips per side. The number lit equals the elixir amount, capped at the array length.
    /// </summary>
    public GameObject[] own_elixir;
    public GameObject[] rival_elixir;

    /// <summary>
    /// These hold the last elixir values written by the pip coroutines. updatevalues compares
    /// against them to choose the fill or drain animation, and canPlayHand and the change methods
    /// read them.
    /// </summary>
    public int own_elixir_value;
    public int rival_elixir_value;

    

    /// <summary>
    /// These texts are set at once by updatevalues, without waiting for the pip animation.
    /// </summary>
    [SerializeField] private TextMeshProUGUI elixirText;
    [SerializeField] private TextMeshProUGUI lifeText;
    [SerializeField] private TextMeshProUGUI rivalElixirText;
    [SerializeField] private TextMeshProUGUI rivalLifeText;
    
  

    /// <summary>
    /// Sets up a duel view from the first snapshot: it stores the controller and viewer, resets
    /// both side lists to three empty lanes, places every non-empty board card of player 0 as own
    /// and player 1 as rival, then sets health and elixir. The side lists must be sized before
    /// InstantiateBoardCard writes into them by lane.
    /// </summary>
    public void Init(DuelCardsReceive data, CardGameController _gamecontroller, UIDuelViewer _duelviewer)
    {
        gamecontroller = _gamecontroller;
        duelviewer = _duelviewer;
        
        myside = new List<CardDefinition>() { null, null, null };
        otherside = new List<CardDefinition>() { null, null, null };

        
        // Entries with id -1 mark empty lanes and get no card view.
        foreach (var position in data.jugadores[0].tablero)
        {
            if (position.id == -1)
            {
                continue;
            }

            InstantiateBoardCard(1, position);
        }

        foreach (var position in data.jugadores[1].tablero)
        {
            if (position.id == -1)
            {
                continue;
            }

            InstantiateBoardCard(2, position);
        }

        
        // The health queues take max_health as their start, and updatevalues then sets the current
        // health.
        ownHealthQueue.setStartValue(data.jugadores[0].max_health);
        rivalHealthQueue.setStartValue(data.jugadores[1].max_health);
        
        updatevalues(data.jugadores[0].health, data.jugadores[1].health, data.jugadores[0].elixir, data.jugadores[1].elixir);
    }

    /// <summary>
    /// Adds value (which may be negative) to the side's shield total in gamecontroller, shows the
    /// number and returns the new total. The object is switched on first and hidden again if the
    /// total is 0 or less. For example, a total of 3 plus -5 gives -2, and the shield is hidden.
    /// </summary>
    public int setShield(int side, int value)
    {
        Shield[side].SetActive(true);
        gamecontroller.ShieldValue[side] += value;
        ShieldText[side].text = gamecontroller.ShieldValue[side].ToString();

        if (gamecontroller.ShieldValue[side] <= 0)
        {
            Shield[side].SetActive(false);
        }

        return gamecontroller.ShieldValue[side];
    }

    /// <summary>
    /// Marks each hand card as playable when own_elixir_value is at least its level's elixir_cost.
    /// For example, with 4 elixir a card costing 5 is marked unplayable and one costing 4 playable.
    /// Hand slots without a card view are skipped.
    /// </summary>
    public void canPlayHand()
    {
        for(int i=0;i<handSlots.Length;i++)
        {
            var carddiler = handSlots[i].gameObject.GetComponentInChildren<UICardFiller>();
            if(carddiler!=null)
            {
                carddiler.canplay(own_elixir_value >= carddiler.card_level.elixir_cost );
            }
        }
    }
    /// <summary>
    /// Creates a big card view in lane carddef.posicion for the own side when player is 1, or for
    /// the rival side otherwise. It draws the card's markers, records it in myside or otherside,
    /// and adds a stun effect when mareo is 1. Returns null when the definition, prefab, filler,
    /// slot arrays, slot or card data is missing.
    /// </summary>
    public GameObject InstantiateBoardCard(int player, CardDefinition carddef)
    {
       
        if(carddef==null)
        { 
            return null;
        }

        if(cardPrefab==null)
        { 
            return null;
        }
        
        var newslot = GameObject.Instantiate(cardPrefab);

        var cardFiller = newslot.GetComponent<UICardFiller>();
        if (cardFiller == null)
        { 
            return null;
        }
        if (playerSlots == null || rivalSlots == null)
        { 
            return null;
        }

        Transform parent = null;
        if (player == 1)
        {
            parent = playerSlots[carddef.posicion];
        }
        else
        {
            parent = rivalSlots[carddef.posicion];
        }

        if (parent == null)
        { 
            return null;
        }
        
        // worldPositionStays is false so the card takes the slot's local layout instead of keeping
        // its world position.
        cardFiller.transform.SetParent(parent, false);

        var card = DAO.card_items.getByid(carddef.id);
        if (card == null)
        {
            return null;
        }
        
        if (player == 1)
        {
            cardFiller.FillCard(carddef, card, CardViewMode.Big, CardViewDirection.Normal, false, null, carddef.posicion,TubiEnums.duelside.own);
            // Lane 0 to 2 is passed as enum value posicion + 1 for own cards and posicion + 4 for
            // rival cards. For example, rival lane 2 becomes value 6.
            PlaceAttackMarkers(card, (TubiEnums.slotPosition) (carddef.posicion + 1), TubiEnums.duelside.own, false);
        }
        else
        {
            cardFiller.FillCard(carddef, card, CardViewMode.Big, CardViewDirection.Normal, false, null, carddef.posicion,TubiEnums.duelside.oponent);
            PlaceAttackMarkers(card, (TubiEnums.slotPosition) (carddef.posicion + 4), TubiEnums.duelside.oponent, false);
            
            // Only rival placements play the summon sound here.
            SoundManager.playSound("duel_summon_card", 0.0f);
        }

        cardFiller.slot = carddef.posicion;
        if (player == 1)
        {
            myside[carddef.posicion] = carddef;
        }
        else
        {
            otherside[carddef.posicion] = carddef;
        }

        // Mostramos los mareos en la carta (si es que tiene)
        if (carddef.mareo == 1)
        {
            ShowMareo(player, carddef.posicion);
        }

        return newslot;
    }

    /// <summary>
    /// Brings the shown board in line with a full snapshot of both players. A filled entry is
    /// checked or rebuilt by VerifyBoardCard, and an empty entry removes whatever view sits in that
    /// lane. Health and elixir are then reapplied.
    /// </summary>
    public void VerifyBoard(DuelCardsReceive.Jugador own, DuelCardsReceive.Jugador rival)
    {
        Debug.Log("verificamos tablero:");
        // index keeps counting across both loops, so own entries get 0 to 2 and rival entries 3 to
        // 5, which is the numbering these removeCard checks and VerifyBoardCard use. This expects
        // three entries per board.
        int index = 0;
        foreach (var position in own.tablero)
        {
            if (position.id != -1)
            {
                VerifyBoardCard(1, position, index);
            }
            else
            {
                if (index == 0)
                {
                    removeCard(TubiEnums.slotPosition.PlayerCard1);
                }

                if (index == 1)
                {
                    removeCard(TubiEnums.slotPosition.PlayerCard2);
                }

                if (index == 2)
                {
                    removeCard(TubiEnums.slotPosition.PlayerCard3);
                }
            }

            index++;
        }

        foreach (var position in rival.tablero)
        {
            if (position.id != -1)
            {
                VerifyBoardCard(2, position, index);
            }
            else
            {
                if (index == 3)
                {
                    removeCard(TubiEnums.slotPosition.RivalCard1);
                }

                if (index == 4)
                {
                    removeCard(TubiEnums.slotPosition.RivalCard2);
                }

                if (index == 5)
                {
                    removeCard(TubiEnums.slotPosition.RivalCard3);
                }
            }

            index++;
        }
        
        updatevalues(own.health,
            rival.health
            , own.elixir, rival.elixir);
    }


    /// <summary>
    /// Checks one snapshot card against the view in its lane. A view with the same card id is
    /// refreshed in place when health, shield or attack differ. Otherwise any view in the lane is
    /// removed, using index 0 to 5 to pick the slot, and a new view is created from the definition.
    /// </summary>
    public void VerifyBoardCard(int player, CardDefinition carddef, int index)
    {

        if(carddef== null)
        {
            return;
        }
        
        Transform parent = null;
        UICardFiller contcard= null;
        if (player == 1)
        {
            parent = playerSlots[carddef.posicion];
            contcard= playerSlots[carddef.posicion].GetComponentInChildren<UICardFiller>();
            

        }
        else
        {
            parent = rivalSlots[carddef.posicion];
            contcard = rivalSlots[carddef.posicion].GetComponentInChildren<UICardFiller>();
        }

        // Matching is by card id only, so a different instance with the same id counts as the same
        // card and is just refreshed.
        if (contcard != null && contcard.card.id == carddef.id)
        {
            Debug.Log("verificamos cartas:"+carddef.id);
            if(contcard.currentplayedcard.health!=carddef.health)
            {
               
               contcard.SetCardDefinition(carddef);
            }
            
            // A shield change also sets the shield display to the new amount, in addition to
            // updating the stored definition.
            if(contcard.currentplayedcard.shield!=carddef.shield)
            {
               
                contcard.SetCardDefinition(carddef);
                contcard.setShieldToAmount(carddef.shield);
            }
            
            if(contcard.currentplayedcard.attack!=carddef.attack)
            {
                
               contcard.SetCardDefinition(carddef);
            }
        }
        else
        {
            // index decides which slot is cleared, while the new view is placed by
            // carddef.posicion. For a rival card, index is 3 to 5 as set in VerifyBoard.
            if (contcard != null)
            {
                if (index == 0)
                {
                    removeCard(TubiEnums.slotPosition.PlayerCard1);
                }
                else if (index == 1)
                {
                    removeCard(TubiEnums.slotPosition.PlayerCard2);
                }
                else if (index == 2)
                {
                    removeCard(TubiEnums.slotPosition.PlayerCard3);
                }
                else if (index == 3)
                {
                    removeCard(TubiEnums.slotPosition.RivalCard1);
                }
                else if (index == 4)
                {
                    removeCard(TubiEnums.slotPosition.RivalCard2);
                }
                else if (index == 5)
                {
                    removeCard(TubiEnums.slotPosition.RivalCard3);
                }
            }
            
            
            InstantiateBoardCard(player, carddef);
        }
    }

    
    /// <summary>
    /// funcion que muestra las marcas de ataque y habilidad dependiendo del carril y la posiciones de las cartas
    /// </summary>
    /// <param name="card"></param>
    /// <param name="position"></param>
    /// <param name="side"></param>
    /// <param name="placeholder"></param>
    public void PlaceAttackMarkers(DB.Ccard_items card, TubiEnums.slotPosition position,TubiEnums.duelside side,bool placeholder)
    {
        // Marker rules use the card's stats at the level the account owns, or level 1 when the
        // account has no entry for the card.
        DB.Caccount_cards accountcard = DAO.account_cards.getBycard_id(card.id);
        Ccard_item_bylevel card_level= null;

        if (accountcard != null)
        {
            card_level = DAO.card_item_bylevel.getBycard_idAndLevel(card.id, accountcard.level);
        }
        else
        {
            card_level = DAO.card_item_bylevel.getBycard_idAndLevel(card.id, 1);
        }
        
        // Real markers: positive up, right_up and left_up light attack markers, positive left or
        // right light action markers, and negative left, right or down light blue ability markers.
        // Skill 23 suppresses the sideways action marker from the outer lanes. Markers are only
        // turned on here; DeactivateMarkers turns them off.
        if (placeholder == false)
        {
            switch (position)
            {
                case TubiEnums.slotPosition.PlayerCard1:
                    if (card_level.right > 0 && card_level.skill!= 23)
                    {
                        cardLeftActionRightGo[(int) side].SetActive(true);
                    }
                    if (card_level.right_up > 0)
                    {
                        cardLeftAttackRightGo[(int) side].SetActive(true);
                    }
                    if (card_level.up > 0)
                    {
                        cardLeftAttackCenterGo[(int) side].SetActive(true);
                    }

                    if (card_level.right < 0)
                    {
                        cardLeftHabilityBlueRightGo[(int) side].SetActive(true);
                    }

                    if (card_level.down < 0)
                    {
                        cardLeftHabilityBlueCenterGo[(int) side].SetActive(true);

                    }
                  
                    break;
                case TubiEnums.slotPosition.PlayerCard2:
                   
                    // The center lane can point both ways, so it checks left_up as well as
                    // right_up and both signs of left and right. No skill exception applies to it.
                    if (card_level.right_up > 0)
                    {
                        cardCenterAttackRightGo[(int) side].SetActive(true);
                    }

                    if (card_level.up > 0)
                    {
                        cardCenterAttackCenterGo[(int) side].SetActive(true);
                    }

                    if (card_level.left_up > 0)
                    {
                        cardCenterAttackLeftGo[(int) side].SetActive(true);
                    }


                    if (card_level.right < 0)
                    {
                        cardCenterHabilityBlueRightGo[(int) side].SetActive(true);

                    }

                    if (card_level.down < 0)
                    {
                        cardCenterHabilityBlueCenterGo[(int) side].SetActive(true);
                    }

                    if (card_level.left < 0)
                    {
                        cardCenterHabilityBlueLeftGo[(int) side].SetActive(true);
                    }
                    
                    if (card_level.left > 0)
                    {
                        cardCenterActionLeftGo[(int) side].SetActive(true);
                    }

                    if (card_level.right > 0)
                    {
                        cardCenterActionRightGo[(int) side].SetActive(true);
                    }
                    


                    break;
                case TubiEnums.slotPosition.PlayerCard3:
                    if (card_level.left > 0 && card_level.skill!= 23)
                    {
                        cardRightActionLeftGo[(int) side].SetActive(true);
                    }
                    if (card_level.left_up > 0)
                    {
                        cardRightAttackLeftGo[(int) side].SetActive(true);
                    }

                    if (card_level.up > 0)
                    {
                        cardRightAttackCenterGo[(int) side].SetActive(true);
                    }

                    if (card_level.left < 0)
                    {
                        cardRightHabilityBlueLeftGo[(int) side].SetActive(true);
                    }

                    if (card_level.down < 0)
                    {
                        cardRightHabilityBlueCenterGo[(int) side].SetActive(true);
                    }
                   
                    break;
                // Rival lanes follow the same rules as the matching player lanes; only the side
                // index of the arrays differs.
                case TubiEnums.slotPosition.RivalCard1:
                    
                    if (card_level.right > 0 && card_level.skill!= 23)
                    {
                        cardLeftActionRightGo[(int) side].SetActive(true);
                    }
                    
                    if ( card_level.right_up > 0)
                    {
                        cardLeftAttackRightGo[(int) side].SetActive(true);
                    }

                    if (card_level.right < 0)
                    {
                        cardLeftHabilityBlueRightGo[(int) side].SetActive(true);
                    }

                    if (card_level.down < 0)
                    {
                        cardLeftHabilityBlueCenterGo[(int) side].SetActive(true);
                    }

                    if ( card_level.up > 0)
                    {
                        cardLeftAttackCenterGo[(int) side].SetActive(true);
                    }
                    break;
                case TubiEnums.slotPosition.RivalCard2:
                   
                    if (card_level.right_up > 0)
                    {
                        cardCenterAttackRightGo[(int) side].SetActive(true);
                    }

                    if (card_level.up > 0)
                    {
                        cardCenterAttackCenterGo[(int) side].SetActive(true);
                    }

                    if (card_level.left_up > 0)
                    {
                        cardCenterAttackLeftGo[(int) side].SetActive(true);
                    }

                    if (card_level.right < 0)
                    {
                        cardCenterHabilityBlueRightGo[(int) side].SetActive(true);
                    }

                    if (card_level.down < 0)
                    {
                        cardCenterHabilityBlueCenterGo[(int) side].SetActive(true);
                    }

                    if (card_level.left < 0)
                    {
                        cardCenterHabilityBlueLeftGo[(int) side].SetActive(true);
                    }
                    
                    
                    if (card_level.left > 0)
                    {
                        cardCenterActionLeftGo[(int) side].SetActive(true);
                    }

                    if (card_level.right > 0)
                    {
                        cardCenterActionRightGo[(int) side].SetActive(true);
                    }
                    
                    
                    break;
                case TubiEnums.slotPosition.RivalCard3:
                    if (card_level.left > 0 && card_level.skill!= 23)
                    {
                        cardRightActionLeftGo[(int) side].SetActive(true);
                    }
                    if (card_level.left_up > 0)
                    {
                        cardRightAttackLeftGo[(int) side].SetActive(true);
                    }

                    if (card_level.up > 0)
                    {
                        cardRightAttackCenterGo[(int) side].SetActive(true);
                    }


                    if (card_level.left < 0)
                    {
                        cardRightHabilityBlueLeftGo[(int) side].SetActive(true);
                    }

                    if (card_level.down < 0)
                    {
                        cardRightHabilityBlueCenterGo[(int) side].SetActive(true);
                    }
                    break;
            }
        }
        else
        {
            // Preview markers exist only for player lanes, so any other position leaves them
            // untouched. Each check also skips markers that are already active, so previews from
            // several cards can add up.
            switch (position)
            {
                case TubiEnums.slotPosition.PlayerCard1:
                    if (card_level.right > 0 && PLcardLeftActionRightGo.activeSelf==false && card_level.skill!= 23)
                    {
                        PLcardLeftActionRightGo.SetActive(true);
                    }

                    if (card_level.right_up > 0 && PLcardLeftAttackRightGo.activeSelf==false)
                    {
                        PLcardLeftAttackRightGo.SetActive(true);
                    }

                    if (card_level.up > 0 && PLcardLeftAttackCenterGo.activeSelf==false)
                    {
                        PLcardLeftAttackCenterGo.SetActive(true);
                    }

                    if (card_level.right < 0 && PLcardLeftHabilityBlueRightGo.activeSelf==false)
                    {
                        PLcardLeftHabilityBlueRightGo.SetActive(true);
                    }

                    if (card_level.down < 0 && PLcardLeftHabilityBlueCenterGo.activeSelf==false)
                    {
                        PLcardLeftHabilityBlueCenterGo.SetActive(true);
                    }
                    
                    // A right value above 2 also lights the farther marker, whatever the skill.
                    // For example, right 3 with a skill other than 23 lights both
                    // PLcardLeftActionRightGo and PLcardRightActionLeftLeftGo.
                    if (card_level.right > 2 && PLcardRightActionLeftLeftGo.activeSelf==false)
                    {
                        PLcardRightActionLeftLeftGo.SetActive(true);
                    }
                    break;
                case TubiEnums.slotPosition.PlayerCard2:
                    if (card_level.right_up > 0 && PLcardCenterAttackRightGo.activeSelf==false)
                    {
                        PLcardCenterAttackRightGo.SetActive(true);
                    }

                    if (card_level.up > 0 && PLcardCenterAttackCenterGo.activeSelf==false)
                    {
                        PLcardCenterAttackCenterGo.SetActive(true);
                    }

                    if (card_level.left_up > 0 && PLcardCenterAttackLeftGo.activeSelf==false)
                    {
                        PLcardCenterAttackLeftGo.SetActive(true);
                    }

                    if (card_level.right < 0 && PLcardCenterHabilityBlueRightGo.activeSelf==false)
                    {
                        PLcardCenterHabilityBlueRightGo.SetActive(true);
                    }

                    if (card_level.down < 0 && PLcardCenterHabilityBlueCenterGo.activeSelf==false)
                    {
                        PLcardCenterHabilityBlueCenterGo.SetActive(true);
                    }

                    if (card_level.left < 0 && PLcardCenterHabilityBlueLeftGo.activeSelf==false)
                    {
                        PLcardCenterHabilityBlueLeftGo.SetActive(true);
                    }

                    if (card_level.left > 0 && PLcardCenterActionLeftGo.activeSelf==false)
                    {
                        PLcardCenterActionLeftGo.SetActive(true);
                    }

                    if (card_level.right > 0 && PLcardCenterActionRightGo.activeSelf==false)
                    {
                        PLcardCenterActionRightGo.SetActive(true);
                    }
                    break;
                case TubiEnums.slotPosition.PlayerCard3:
                    if (card_level.left > 0 && PLcardRightActionLeftGo.activeSelf==false && card_level.skill!= 23)
                    {
                        PLcardRightActionLeftGo.SetActive(true);
                    }

                    if (card_level.left_up > 0 && PLcardRightAttackLeftGo.activeSelf==false)
                    {
                        PLcardRightAttackLeftGo.SetActive(true);
                    }

                    if (card_level.up > 0 && PLcardRightAttackCenterGo.activeSelf==false)
                    {
                        PLcardRightAttackCenterGo.SetActive(true);
                    }

                    if (card_level.left < 0 && PLcardRightHabilityBlueLeftGo.activeSelf==false)
                    {
                        PLcardRightHabilityBlueLeftGo.SetActive(true);
                    }

                    if (card_level.down < 0 && PLcardRightHabilityBlueCenterGo.activeSelf==false)
                    {
                        PLcardRightHabilityBlueCenterGo.SetActive(true);
                    }
                    
                    // The mirror of the lane 1 rule: a left value above 2 also lights
                    // PLcardLeftActionRightRightGo.
                    if (card_level.left > 2 && PLcardLeftActionRightRightGo.activeSelf==false)
                    {
                        PLcardLeftActionRightRightGo.SetActive(true);
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Hides every preview marker, including the two farther ones that the per-slot method leaves
    /// on.
    /// </summary>
    public void UnPlaceAttackMarkersHolders()
    {
        PLcardLeftHabilityBlueRightGo.SetActive(false);
        PLcardLeftHabilityBlueCenterGo.SetActive(false);
        PLcardCenterHabilityBlueRightGo.SetActive(false);
        PLcardCenterHabilityBlueCenterGo.SetActive(false);
        PLcardCenterHabilityBlueLeftGo.SetActive(false);
        PLcardRightHabilityBlueLeftGo.SetActive(false);
        PLcardRightHabilityBlueCenterGo.SetActive(false);

        PLcardLeftAttackRightGo.SetActive(false);
        PLcardLeftAttackCenterGo.SetActive(false);
        PLcardCenterAttackRightGo.SetActive(false);
        PLcardCenterAttackCenterGo.SetActive(false);
        PLcardCenterAttackLeftGo.SetActive(false);
        PLcardRightAttackLeftGo.SetActive(false);
        PLcardRightAttackCenterGo.SetActive(false);
        
        
        PLcardLeftActionRightGo.SetActive(false);
        PLcardRightActionLeftGo.SetActive(false);
        PLcardCenterActionLeftGo.SetActive(false);
        PLcardCenterActionRightGo.SetActive(false);

        PLcardLeftActionRightRightGo.SetActive(false);
        PLcardRightActionLeftLeftGo.SetActive(false);
        
        
    }
    
    

    /// <summary>
    /// ocultamos marcadores del slot especificado
    /// </summary>
    /// <param name="position">el slot que queremos ocultar marcadores</param>
    public void UnPlaceAttackMarkersHoldersSlot(TubiEnums.slotPosition position)
    {
         
        // Rival positions match no case and change nothing.
        switch (position)
        {
            case TubiEnums.slotPosition.PlayerCard1:
              
                PLcardLeftActionRightGo.SetActive(false);
                
                PLcardLeftAttackRightGo.SetActive(false);

                
                PLcardLeftAttackCenterGo.SetActive(false);

                
                PLcardLeftHabilityBlueRightGo.SetActive(false);

                
                PLcardLeftHabilityBlueCenterGo.SetActive(false);

            
                break;
            case TubiEnums.slotPosition.PlayerCard2:
           
                PLcardCenterAttackRightGo.SetActive(false);

               
                PLcardCenterAttackCenterGo.SetActive(false);

              
                PLcardCenterAttackLeftGo.SetActive(false);

               
                PLcardCenterHabilityBlueRightGo.SetActive(false);

              
                PLcardCenterHabilityBlueCenterGo.SetActive(false);

            
                PLcardCenterHabilityBlueLeftGo.SetActive(false);

                PLcardCenterActionLeftGo.SetActive(false);
                PLcardCenterActionRightGo.SetActive(false);
                break;
            case TubiEnums.slotPosition.PlayerCard3:
              
                PLcardRightActionLeftGo.SetActive(false);
                PLcardRightAttackLeftGo.SetActive(false);

                
                PLcardRightAttackCenterGo.SetActive(false);

                PLcardRightHabilityBlueLeftGo.SetActive(false);
                
                PLcardRightHabilityBlueCenterGo.SetActive(false);
                
                break;
        }
    }

    /// <summary>
    /// Clears the real markers of all six board slots, player and rival.
    /// </summary>
    public void DeactivateMarkers()
    {
       
        DeactivateMarkers(TubiEnums.slotPosition.PlayerCard1);
        DeactivateMarkers(TubiEnums.slotPosition.PlayerCard2);
        DeactivateMarkers(TubiEnums.slotPosition.PlayerCard3);
        DeactivateMarkers(TubiEnums.slotPosition.RivalCard1);
        DeactivateMarkers(TubiEnums.slotPosition.RivalCard2);
        DeactivateMarkers(TubiEnums.slotPosition.RivalCard3);

    }
    
    
    /// <summary>
    /// funcion que oculta los marcadores de la carta en el slot dado
    /// </summary>
    /// <param name="slot"></param>
    public void DeactivateMarkers(TubiEnums.slotPosition slot)
    {
        // Player slots clear side index 0 and rival slots side index 1 of each marker array. These
        // are the same objects that PlaceAttackMarkers lit for that lane.
        switch (slot)
        {
            case TubiEnums.slotPosition.PlayerCard1:
                cardLeftActionRightGo[0].SetActive(false);
                cardLeftAttackRightGo[0].SetActive(false);
                cardLeftAttackCenterGo[0].SetActive(false);

                cardLeftHabilityBlueRightGo[0].SetActive(false);
                cardLeftHabilityBlueCenterGo[0].SetActive(false);

                break;
            case TubiEnums.slotPosition.PlayerCard2:
                cardCenterAttackRightGo[0].SetActive(false);
                cardCenterAttackCenterGo[0].SetActive(false);
                cardCenterAttackLeftGo[0].SetActive(false);

                cardCenterHabilityBlueRightGo[0].SetActive(false);
                cardCenterHabilityBlueCenterGo[0].SetActive(false);
                cardCenterHabilityBlueLeftGo[0].SetActive(false);

                cardCenterActionLeftGo[0].SetActive(false);
                cardCenterActionRightGo[0].SetActive(false);
                break;
            case TubiEnums.slotPosition.PlayerCard3:

                cardRightActionLeftGo[0].SetActive(false);
                cardRightAttackLeftGo[0].SetActive(false);
                cardRightAttackCenterGo[0].SetActive(false);

                cardRightHabilityBlueLeftGo[0].SetActive(false);
                cardRightHabilityBlueCenterGo[0].SetActive(false);
                break;
            case TubiEnums.slotPosition.RivalCard1:
                cardLeftActionRightGo[1].SetActive(false);
                cardLeftAttackRightGo[1].SetActive(false);
                cardLeftAttackCenterGo[1].SetActive(false);

                cardLeftHabilityBlueRightGo[1].SetActive(false);
                cardLeftHabilityBlueCenterGo[1].SetActive(false);
                break;
            case TubiEnums.slotPosition.RivalCard2:
                cardCenterAttackRightGo[1].SetActive(false);
                cardCenterAttackCenterGo[1].SetActive(false);
                cardCenterAttackLeftGo[1].SetActive(false);

                cardCenterHabilityBlueRightGo[1].SetActive(false);
                cardCenterHabilityBlueCenterGo[1].SetActive(false);
                cardCenterHabilityBlueLeftGo[1].SetActive(false);

                cardCenterActionLeftGo[1].SetActive(false);
                cardCenterActionRightGo[1].SetActive(false);
                break;
            case TubiEnums.slotPosition.RivalCard3:

                cardRightActionLeftGo[1].SetActive(false);
                cardRightAttackLeftGo[1].SetActive(false);
                cardRightAttackCenterGo[1].SetActive(false);

                cardRightHabilityBlueLeftGo[1].SetActive(false);
                cardRightHabilityBlueCenterGo[1].SetActive(false);
                break;
            
        }
    }

    /// <summary>
    /// Adds a stun-stars effect under the lane's center anchor, for the own side when player is 1
    /// and the rival otherwise. Each call adds another instance.
    /// </summary>
    public void ShowMareo(int player, int slot)
    {
       
        Transform parent = null;
        if (player == 1)
        {
            parent = myCenterAnchors[slot];
        }
        else
        {
            parent = rivalCenterAnchors[slot];
        }

        GameObject mareo = GameObject.Instantiate(TSResources.GUI.DuelViewer.Effects.Common.StunnedCirclingStars.Load());
        mareo.transform.SetParent(parent, false);
    }

    public void DestroyMareo(int player, int slot)
    {
    }


    /// <summary>
    /// funcion que rellena la marca visual en la siguiente carta a jugar.
    /// </summary>
    /// <param name="cardnext"></param>
    private void FillQualityMarco(DB.Ccard_items cardnext)
    {
        // Enum.Parse throws if quality is not the name of a cardquality member, so the card data
        // must carry one of those names.
        TubiEnums.cardquality quality = (TubiEnums.cardquality)Enum.Parse(typeof(TubiEnums.cardquality), cardnext.quality);

        // A tubi value above 0 takes priority over quality and uses the red frame.
        if (cardnext.tubi > 0)
        {
            if (nextMarcoCardImage != null)
            {
                nextMarcoCardImage.sprite = redSprite;
            }
        }
        else
        {
            // A quality outside these four cases leaves the frame sprite as it was. A missing
            // frame image is ignored.
            switch (quality)
            {
                case TubiEnums.cardquality.common:
                    if (nextMarcoCardImage != null)
                    {
                        nextMarcoCardImage.sprite = commonSprite;
                    }

                    break;
                case TubiEnums.cardquality.rare:
                    if (nextMarcoCardImage != null)
                    {
                        nextMarcoCardImage.sprite = rareSprite;
                    }

                    break;
                case TubiEnums.cardquality.epic:
                    if (nextMarcoCardImage != null)
                    {
                        nextMarcoCardImage.sprite = epicSprite;
                    }

                    break;
                case TubiEnums.cardquality.legendary:
                    if (nextMarcoCardImage != null)
                    {
                        nextMarcoCardImage.sprite = legendarySprite;
                    }

                    break;
            }
        }
    }
    
    /// <summary>
    /// Shows the first card of the deck list as the next card: its sprite, elixir cost and quality
    /// frame. An empty list leaves the preview unchanged.
    /// </summary>
    public void ShowCardTopMazo(List<CardDefinition> mazo)
    {
          if (mazo.Count > 0)
            {        
                int index = 0;
                
                var tmpel = DAO.card_items.getByid(mazo[index].id);
                this.nextCardImage.sprite = DAO.card_items.GetSprite(tmpel);
                // The cost shown comes from the definition in the list, not from the card data
                // looked up by id.
                nextCardElixir.text = string.Empty + mazo[index].elixir_cost;
                FillQualityMarco(tmpel);
            }
    }


    /// <summary>
    /// Every player slot must carry a UIBoardSlot component for this loop.
    /// </summary>
    public void EnablePlayerSlots()
    {
        for (int i = 0; i < playerSlots.Length; i++)
        {
            playerSlots[i].GetComponent<UIBoardSlot>().setAvaible(true);
        }
    }

    /****************************************
     *  Parámetros de rellenado de contenedores *
     ****************************************/

    public void InstantiateCardContainer(CardViewMode cardview, List<CardDefinition> cards, bool interactive,
        TubiEnums.duelside side)
    {
        // Rebuilds the card views in one row of slots from cards, reusing existing views whose
        // card id matches and creating the rest from cardPrefab. Interactive views get a drop
        // callback that plays the card onto a lane. Any side other than hand, oponent or own keeps
        // the hand slots.
        Transform[] slots = handSlots;
        switch (side)
        {
            case TubiEnums.duelside.hand:
                slots = handSlots;
                break;
            case TubiEnums.duelside.oponent:
                slots = rivalSlots;
                break;
            case TubiEnums.duelside.own:
                slots = playerSlots;
                break;
        }

       

        // Every existing card view is first detached from its slot so it can be matched by id
        // below. Views not reused are destroyed at the end.
        List<UICardFiller> initialChilds = new List<UICardFiller>();
        for (int i = 0; i < slots.Length; i++)
        {
            if (slots[i].childCount > 0 && slots[i].GetComponentInChildren<UICardFiller>() != null)
            {
                var child = slots[i].GetComponentInChildren<UICardFiller>().gameObject.transform;
                child.SetParent(null, false);
                if (child.GetComponent<UICardFiller>() != null)
                {
                    initialChilds.Add(child.GetComponent<UICardFiller>());
                }
            }
        }

        // pos advances for every entry, including null or id -1 entries that leave their slot
        // empty, so entry n always lands in slots[n]. cards must therefore hold no more entries
        // than the slot array.
        int pos = 0;
        foreach (var cdef in cards)
        {
            UICardFiller childcard = null;
            if (cdef != null && cdef.id != -1)
            {
                // The first pooled view with the same id is taken and removed from the pool, so
                // two copies of one card never share a view.
                foreach (var slotcost in initialChilds)
                {
                    if (slotcost.card != null && slotcost.card.id == cdef.id)
                    {
                        childcard = slotcost;
                        break;
                    }
                }

                if (childcard != null)
                {
                    initialChilds.Remove(childcard);
                }
                else
                {
                    var newcard = GameObject.Instantiate(cardPrefab);
                    childcard = newcard.GetComponent<UICardFiller>();
                }

                childcard.transform.SetParent(slots[pos], false);

                var card = DAO.card_items.getByid(cdef.id);
                // The closure keeps this card's own hand index, not the loop's moving pos.
                int handPos = pos;
                // The callback runs when this view is dropped on lane numSlot: it stops further
                // drops, applies the play through CardDropped, then lights the lane's markers as
                // an own card. The cast binds to numSlot before adding 1, which gives the same
                // value as casting numSlot + 1.
                childcard.FillCard(cdef, card, cardview, CardViewDirection.Normal, interactive, numSlot =>
                {
                    childcard.DisableDropped();
                    CardDropped(handPos, cdef, numSlot);
                    PlaceAttackMarkers(card, (TubiEnums.slotPosition) numSlot + 1, TubiEnums.duelside.own, false);

                }, pos, side);
                
                // Hand and opponent views get markers here, with pos cast to the enum and no
                // offset. Own views get none from this method.
                if(side== TubiEnums.duelside.hand || side== TubiEnums.duelside.oponent)
                {
                    PlaceAttackMarkers(card, (TubiEnums.slotPosition) pos, side,false);
                }
            }


            pos++;
        }

        foreach (var oldfiller in initialChilds)
        {
            GameObject.Destroy(oldfiller.gameObject);
        }
    }

    /// <summary>
    /// Fills the pip row up to num, one pip per 0.1 s step. Pips below num are switched on, and
    /// pips at or above num that are still active get the Out animation trigger. For example, with
    /// 7 pips and num 4, pips 0 to 3 light and pips 4 to 6 fade if lit, and the run takes 0.7 s.
    /// </summary>
    private IEnumerator setElixirLevel(GameObject[] listobjs, int num, bool own)
    {
        // num 12 with 10 pips becomes 10, and num -1 becomes 0.
        num = Mathf.Clamp(num, 0, listobjs.Length);

        for (int i = 0; i < listobjs.Length; i++)
        {
            // The stored value is written on the first lit pip, before the first wait. With num 0
            // no pip is lit and the stored value is not written here.
            if (i < num)
            {
                listobjs[i].SetActive(true);
                if (own)
                {
                    own_elixir_value = num;
                }
                else
                {
                    rival_elixir_value = num;
                }

                // Every step waits 0.1 s whether or not it changes a pip, so a row of 10 always
                // takes one second.
                yield return new WaitForSeconds(.1f);
            }
            else
            {
                if (listobjs[i].gameObject.activeSelf)
                {
                    listobjs[i].GetComponent<Animator>().SetTrigger("Out");
                }

                yield return new WaitForSeconds(.1f);
               
            }
        }
    }

    /// <summary>
    /// Drains the pip row from the top down so the highest pips fade first. Pips below num are
    /// switched back on.
    /// </summary>
    private IEnumerator setSubElixirLevel(GameObject[] listobjs, int num, bool own)
    {
        num = Mathf.Clamp(num, 0, listobjs.Length);


        // Walking from the last pip down makes the fade run from the highest amount toward the new
        // level.
        for (int i = listobjs.Length - 1; i >= 0; i--)
        {
            if (i < num)
            {
                listobjs[i].SetActive(true);

                yield return new WaitForSeconds(.1f);
            }
            else
            {
                // Only pips that are still active fade and cost a wait; dark pips are passed over
                // at once.
                if (listobjs[i].activeSelf)
                {
                    listobjs[i].GetComponent<Animator>().SetTrigger("Out");
                    // The stored value changes only when a pip actually fades. For example, going
                    // from 5 to 2 with 10 pips skips pips 9 to 5, fades 4, 3 and 2, then relights
                    // 1 and 0.
                    if (own)
                    {
                        own_elixir_value = num;
                    }
                    else
                    {
                        rival_elixir_value = num;
                    }

                    yield return new WaitForSeconds(.1f);
                }
            }
        }
    }


    /// <summary>
    /// Applies absolute health and elixir values for both sides. The pip animation is chosen by
    /// comparing with the stored value: equal or higher runs the fill, lower runs the drain. For
    /// example, stored 3 and new 5 runs setElixirLevel, while stored 5 and new 3 runs
    /// setSubElixirLevel.
    /// </summary>
    public void updatevalues(int owninfluence, int rivalsinfluence, int ownelixir, int rivalselixir)
    {
        if (own_elixir_value <= ownelixir)
        {
            var num = setElixirLevel(own_elixir, ownelixir, true);
            StartCoroutine(num);
        }
        else
        {
            var num = setSubElixirLevel(own_elixir, ownelixir, true);
            StartCoroutine(num);
        }
        
        if (rival_elixir_value <= rivalselixir)
        {
            var num = setElixirLevel(rival_elixir, rivalselixir, false);
            StartCoroutine(num);
        }
        else
        {
            var num = setSubElixirLevel(rival_elixir, rivalselixir, false);
            StartCoroutine(num);
        }

        
        // Texts and health update immediately, ahead of the pip animation.
        elixirText.text = ownelixir.ToString();
        rivalElixirText.text = rivalselixir.ToString();

        ownHealthQueue.lifeValue = owninfluence;
        rivalHealthQueue.lifeValue = rivalsinfluence;

        // StartCoroutine runs each coroutine up to its first yield before returning. On a fill
        // above 0, own_elixir_value therefore already holds the new amount when canPlayHand reads
        // it.
        canPlayHand();
    }

    /// <summary>
    /// Applies the player's own drop of the card at hand position pos onto lane numSlot. It clears
    /// that lane's real markers, reports the play to the controller, pays the elixir cost, records
    /// the card in myside, shows the stun effect unless skill is 3 or 46, and fires the tutorial
    /// leave-card event.
    /// </summary>
    private void CardDropped(int pos, CardDefinition cdef, int numSlot)
    {


        // The drop callback calls this method before it lights the new card's markers, so clearing
        // here keeps no marker from an earlier card in this lane.
        if (numSlot == 0)
        {
            DeactivateMarkers(TubiEnums.slotPosition.PlayerCard1);
        }

        if (numSlot == 1)
        {
            DeactivateMarkers(TubiEnums.slotPosition.PlayerCard2);
        }

        if (numSlot == 2)
        {
            DeactivateMarkers(TubiEnums.slotPosition.PlayerCard3);
        }

        gamecontroller.CardDropped(pos, cdef.id, numSlot);
        // For example, 7 elixir and a cost of 3 give changeElixir(-3), which calls updatevalues
        // with 4 and drains the pips.
        changeElixir(-cdef.elixir_cost);

        myside[numSlot] = cdef;
        if (cdef.skill != 3 &&
            cdef.skill != 46)
        {
            ShowMareo(1, numSlot);
        }

        GameMode_EventManager.TriggerEvent(new TutorialLeaveCardEvent());

        if (DAO.accounts.userAccount.tutorial_cards != 1)
        {
            int tutorial_step = 1;
            var tutorialprogress = DAO.account_progress.getByid("ap_tutorial");
            if (tutorialprogress != null)
            {
                tutorial_step = tutorialprogress.value;
            }
        }
    }

    /// <summary>
    /// Funcion que devuleve el cardfiller dado el slot en su jugador correspondiente.
    /// </summary>
    /// <param name="slot">el slot a localizar para obtener el cardfiller.</param>
    /// <returns></returns>
    public UICardFiller getCardFiller(TubiEnums.slotPosition slot)
    {
        // Maps each of the six board positions to the card view in its slot. Any other value, or
        // an empty slot, gives null.
        switch (slot)
        {
            case TubiEnums.slotPosition.PlayerCard1:
                return playerSlots[0].GetComponentInChildren<UICardFiller>();
            case TubiEnums.slotPosition.PlayerCard2:
                return playerSlots[1].GetComponentInChildren<UICardFiller>();
            case TubiEnums.slotPosition.PlayerCard3:
                return playerSlots[2].GetComponentInChildren<UICardFiller>();

            case TubiEnums.slotPosition.RivalCard1:
                return rivalSlots[0].GetComponentInChildren<UICardFiller>();
            case TubiEnums.slotPosition.RivalCard2:
                return rivalSlots[1].GetComponentInChildren<UICardFiller>();
            case TubiEnums.slotPosition.RivalCard3:
                return rivalSlots[2].GetComponentInChildren<UICardFiller>();
            default:
                return null;
        }
    }

    /// <summary>
    /// Funcion que desactiva todos los slots donde se puede poner una carta del jugador, tanto la mano como el tablero del jugador y el rival
    /// </summary>
    public void DisableAllSlots()
    {
        // The fixed indices 0 to 2 expect three player slots and three rival slots.
        DisableHandSlots();
        
        playerSlots[0].gameObject.SetActive(false);
        playerSlots[1].gameObject.SetActive(false);
        playerSlots[2].gameObject.SetActive(false);

        rivalSlots[0].gameObject.SetActive(false);
        rivalSlots[1].gameObject.SetActive(false);
        rivalSlots[2].gameObject.SetActive(false);
    }

    /// <summary>
    /// Funcion que desactiva los slots de la mano del jugador, para que no pueda empezar ningun drag and drop
    /// </summary>
    public void DisableHandSlots()
    {
        for (int j = 0; j < handSlots.Length; j++)
        {
            handSlots[j].gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Counterpart of DisableHandSlots: switches every hand slot back on.
    /// </summary>
    public void EnableHandSlots()
    {
        for (int j = 0; j < handSlots.Length; j++)
        {
            handSlots[j].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Funcion que desactiva todos los slots de la mano del jugador y activa el slot elegido. MODO TUTORIAL
    /// </summary>
    /// <param name="c">la carta a activar en la mano</param>
    public void EnableOneCardSlot(int c)
    {
        // Only hand slot c stays active, and all board slots on both sides are switched on. Any c
        // outside 0 to handSlots.Length - 1 disables every hand slot.
        for (int i = 0; i < handSlots.Length; i++)
        {
            handSlots[i].gameObject.SetActive(c == i);
        }

        for (int i = 0; i < playerSlots.Length; i++)
        {
            playerSlots[i].gameObject.SetActive(true);
        }

        for (int i = 0; i < rivalSlots.Length; i++)
        {
            rivalSlots[i].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Funcion que activa o desactiva las cartas del jugador y el rival dado el carril a seleccionar
    /// </summary>
    /// <param name="c">el carril al que queremos activar o desactivar las cartas</param>
    /// <param name="b">si activar o desactivar</param>
    public void EnableCardOnCarril(int c, bool b)
    {
        // The same lane index is used on both sides, so a lane is always shown or hidden as a
        // pair.
        playerSlots[c].gameObject.SetActive(b);
        rivalSlots[c].gameObject.SetActive(b);
    }

    /// <summary>
    /// Funcion que activa el efecto de slot activo en el slot especificado.
    /// </summary>
    /// <param name="slot">el slot donde colocar el efecto de slot activo.</param>
    /// <param name="both">colocar en el slot del otro lado tambien.</param>
    public void enabletutorialSlotEffect(TubiEnums.slotPosition slot, bool both)
    {
        // Player lanes map to highlights 0 to 2 and rival lanes to 3 to 5, and both also lights
        // the lane facing it. For example, RivalCard2 with both set lights 1 and 4. Highlights
        // only turn on here; disableTutorialAllSlotEffects turns them off.
        switch (slot)
        {
            case TubiEnums.slotPosition.PlayerCard1:
                tutorialslotActiveEffects[0].gameObject.SetActive(true);
                if (both)
                {
                    tutorialslotActiveEffects[3].gameObject.SetActive(true);
                }

                break;
            case TubiEnums.slotPosition.PlayerCard2:
                tutorialslotActiveEffects[1].gameObject.SetActive(true);
                if (both)
                {
                    tutorialslotActiveEffects[4].gameObject.SetActive(true);
                }

                break;
            case TubiEnums.slotPosition.PlayerCard3:
                tutorialslotActiveEffects[2].gameObject.SetActive(true);
                if (both)
                {
                    tutorialslotActiveEffects[5].gameObject.SetActive(true);
                }

                break;
            case TubiEnums.slotPosition.RivalCard1:
                if (both)
                {
                    tutorialslotActiveEffects[0].gameObject.SetActive(true);
                }

                tutorialslotActiveEffects[3].gameObject.SetActive(true);
                break;
            case TubiEnums.slotPosition.RivalCard2:
                if (both)
                {
                    tutorialslotActiveEffects[1].gameObject.SetActive(true);
                }

                tutorialslotActiveEffects[4].gameObject.SetActive(true);

                break;
            case TubiEnums.slotPosition.RivalCard3:
                if (both)
                {
                    tutorialslotActiveEffects[2].gameObject.SetActive(true);
                }

                tutorialslotActiveEffects[5].gameObject.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Funcion que Desactiva todos los efectos de slot activos, util para cuando cambias de estado en el tutorial.
    /// </summary>
    public void disableTutorialAllSlotEffects()
    {
        foreach (var slot in tutorialslotActiveEffects)
        {
            slot.gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Shows a card that an action places on the board. The objective only picks the side; the lane
    /// comes from the card's posicion. A view is created only when the lane is empty or shows
    /// another id. Returns true whenever the action carries a card for a board objective.
    /// </summary>
    public bool ProcessPlayCard(DuelCardsReceive.GameActions gaction)
    {
        switch (gaction.objetive)
        {
            case TubiEnums.slotPosition.PlayerCard1:
                if (gaction.card != null)
                {
                    var anTarget = playerSlots[gaction.card.posicion];
                    var uicardo = anTarget.GetComponentInChildren<UICardFiller>();
                    // Skipping when the lane already shows this id keeps a repeated action from
                    // creating a second view.
                    if (uicardo == null || uicardo.card.id != gaction.card.id)
                    {
                        InstantiateBoardCard(1, gaction.card);
                    }


                    return true;
                }

                break;
            case TubiEnums.slotPosition.PlayerCard2:
                if (gaction.card != null)
                {
                    var anTarget = playerSlots[gaction.card.posicion];
                    var uicardo = anTarget.GetComponentInChildren<UICardFiller>();
                    if (uicardo == null || uicardo.card.id != gaction.card.id)
                    {
                        InstantiateBoardCard(1, gaction.card);
                    }

                    return true;
                }

                break;
            case TubiEnums.slotPosition.PlayerCard3:
                if (gaction.card != null)
                {
                    var anTarget = playerSlots[gaction.card.posicion];

                    var uicardo = anTarget.GetComponentInChildren<UICardFiller>();
                    if (uicardo == null || uicardo.card.id != gaction.card.id)
                    {
                        InstantiateBoardCard(1, gaction.card);
                    }
                    return true;
                }

                break;

            case TubiEnums.slotPosition.RivalCard1:
                if (gaction.card != null)
                {
                    var anTarget = rivalSlots[gaction.card.posicion];

                    var uicardo = anTarget.GetComponentInChildren<UICardFiller>();
                    if (uicardo == null || uicardo.card.id != gaction.card.id)
                    {
                        // Rival plays are paid from rival elixir here and animated in with the
                        // TableroIn trigger. Own plays are not charged in this method.
                        changeRivalElixir(-gaction.card.elixir_cost);
                        var carta = InstantiateBoardCard(2, gaction.card);
                        carta.GetComponent<UICardFiller>().GetComponent<Animator>().SetTrigger("TableroIn");
                    }

                    return true;
                }

                break;
            case TubiEnums.slotPosition.RivalCard2:
                if (gaction.card != null)
                {
                    var anTarget = rivalSlots[gaction.card.posicion];

                    var uicardo = anTarget.GetComponentInChildren<UICardFiller>();
                    if (uicardo == null || uicardo.card.id != gaction.card.id)
                    {
                        changeRivalElixir(-gaction.card.elixir_cost);
                        var carta = InstantiateBoardCard(2, gaction.card);
                        carta.GetComponent<UICardFiller>().GetComponent<Animator>().SetTrigger("TableroIn");
                    }

                    return true;
                }

                break;
            case TubiEnums.slotPosition.RivalCard3:
                if (gaction.card != null)
                {
                    var anTarget = rivalSlots[gaction.card.posicion];

                    var uicardo = anTarget.GetComponentInChildren<UICardFiller>();
                    if (uicardo == null || uicardo.card.id != gaction.card.id)
                    {
                        changeRivalElixir(-gaction.card.elixir_cost);
                        var carta = InstantiateBoardCard(2, gaction.card);
                        carta.GetComponent<UICardFiller>().GetComponent<Animator>().SetTrigger("TableroIn");
                    }

                    return true;
                }

                break;
        }


        // False means the action had no card or its objective is not one of the six board
        // positions.
        return false;
    }


    /// <summary>
    /// Removes the card at the action's source only when the id there matches the action's card. An
    /// action for a lane that already shows another card therefore changes nothing.
    /// </summary>
    public void ProcessRemoveCard(DuelCardsReceive.GameActions gaction)
    {
        var cardFiller = getCardFiller(gaction.source);

        if (gaction.card != null && cardFiller != null && gaction.card.id == cardFiller.card.id)
        {
            removeCard(gaction.source);
            
        }
    }

    /// <summary>
    /// Removes the view in a board slot with a sound, clears its real markers, clears the lane's
    /// anchor through the viewer's prefabs, and adds a death effect at the lane's center anchor. An
    /// empty slot is ignored.
    /// </summary>
    public void removeCard(TubiEnums.slotPosition slot)
    {
        UICardFiller cardFiller = getCardFiller(slot);

        if (cardFiller != null)
        {
            SoundManager.playSound("duel_destroy_card", 0.0f);
            
            DeactivateMarkers(slot);
            
            // Unity's Destroy takes effect at the end of the frame, so cardFiller.slot is still
            // readable in the switch below.
            GameObject.Destroy(cardFiller.gameObject);

            
            Transform parent = null;
            switch (slot)
            {
                case TubiEnums.slotPosition.PlayerCard1:
                    // The effect parent uses the view's own slot value, while clearAnchor gets the
                    // lane index taken from the enum case.
                    parent = myCenterAnchors[cardFiller.slot];
                    duelviewer.prefabs.clearAnchor(0, myCenterAnchors, playerSlots);
                    break;
                case TubiEnums.slotPosition.PlayerCard2:
                    parent = myCenterAnchors[cardFiller.slot];
                    duelviewer.prefabs.clearAnchor(1, myCenterAnchors, playerSlots);
                    break;
                case TubiEnums.slotPosition.PlayerCard3:
                    parent = myCenterAnchors[cardFiller.slot];
                    duelviewer.prefabs.clearAnchor(2, myCenterAnchors, playerSlots);
                    break;

                case TubiEnums.slotPosition.RivalCard1:
                    parent = rivalCenterAnchors[cardFiller.slot];
                    duelviewer.prefabs.clearAnchor(0, rivalCenterAnchors, rivalSlots);
                    break;
                case TubiEnums.slotPosition.RivalCard2:
                    parent = rivalCenterAnchors[cardFiller.slot];
                    duelviewer.prefabs.clearAnchor(1, rivalCenterAnchors, rivalSlots);
                    break;
                case TubiEnums.slotPosition.RivalCard3:
                    parent = rivalCenterAnchors[cardFiller.slot];
                    duelviewer.prefabs.clearAnchor(2, rivalCenterAnchors, rivalSlots);
                    break;
            }

            // The death effect is created at the origin and then parented with worldPositionStays
            // false, so it sits at the anchor's local origin.
            var deatheffect = TSResources.GUI.DuelViewer.Effects.Common.DeathEffect.Load();
            var particle = GameObject.Instantiate(deatheffect, Vector3.zero, Quaternion.identity);
            particle.transform.SetParent(parent, false);
        }
    }

    /// <summary>
    /// Adds amount to the stored own elixir and reapplies every value through updatevalues. For
    /// example, stored 6 and amount -4 give 2, which runs the drain animation. Health is passed
    /// back unchanged from the health queues.
    /// </summary>
    public void changeElixir(int amount)
    {
        updatevalues(
            ownHealthQueue.lifeValue,
            rivalHealthQueue.lifeValue, 
            own_elixir_value + amount, 
            rival_elixir_value);
        return;
        
    }

    /// <summary>
    /// Same as changeElixir for the rival side. For example, stored 5 and a card cost of 3 passed
    /// as -3 give 2.
    /// </summary>
    public void changeRivalElixir(int amount)
    {
        updatevalues(
            ownHealthQueue.lifeValue,
            rivalHealthQueue.lifeValue, 
            own_elixir_value,
            rival_elixir_value + amount); 
      
    }
}
