/*
 * Drives the chest-opening screen: it instantiates a chest prefab chosen by chest type and counts
 * the assigned rewards. Taps on the chest open it, reveal the rewards one at a time, and then show
 * a recap. assignloot, assignChestType and assignMainScreen store the loot, the chest kind and the
 * underlying screen, and FillData builds the chest and sets lootindex and totalloot from them.
 * OpenChest, ShowNextReward and ShowNextRewardCour share lootindex, speedup, show_complete and
 * counting to decide whether a tap opens, speeds up, advances or finishes. Each reveal uses up
 * soft coins, then hard coins, then one material, then one card, and animates the owned total with
 * a LeanTween count-up built by CountTo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DB;
using TMPro;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

/// <summary>
/// The serialized fields below are wired in the Unity editor; the private fields after them track
/// progress through one chest's rewards.
/// </summary>
public class UIChestLoot : UIScreenBase
{
    /// <summary>
    /// Animator for the reward display area; it receives the Show and Recap triggers and runs at
    /// speed 5 while a reveal is sped up.
    /// </summary>
    [Header("Animator")]
    [SerializeField]
    private Animator animItem;
    /// <summary>
    /// InstantiateChest overwrites this with the Animator on the loaded chest prefab; its speed
    /// also scales WaitForSecondsWithSpeedup waits and count-up durations.
    /// </summary>
    [SerializeField]
    private Animator animChest;
    [SerializeField]
    private Transform SlotChestParent;
    [SerializeField]
    private Transform SlotRewardParent;
    /// <summary>
    /// Shows remaining/total rewards, e.g. "6/7" during the first reveal of a seven-reward chest.
    /// </summary>
    [SerializeField]
    private TextMeshProUGUI QuantityText;
    //SOFT COIN INFO
    [Header("SoftCoin Info")]
    [SerializeField]
    private GameObject softCoinRewardGo;
    [SerializeField]
    private TextMeshProUGUI softRewardNameText;
    [SerializeField]
    private TextMeshProUGUI softRewardQuantityText;
    [SerializeField]
    private TextMeshProUGUI softTotalQuantityText;
    [SerializeField]
    private GameObject softOwnedNumGo;
    [SerializeField]
    private GameObject softSliderTotalGo;
    [SerializeField]
    private GameObject softNameBoxGo;

    //HARD COIN INFO
    [Header("HardCoin Info")]
    [SerializeField]
    private GameObject hardCoinRewardGo;
    [SerializeField]
    private TextMeshProUGUI hardRewardNameText;
    [SerializeField]
    private TextMeshProUGUI hardRewardQuantityText;
    [SerializeField]
    private TextMeshProUGUI hardTotalQuantityText;
    [SerializeField]
    private GameObject hardOwnedNumGo;
    [SerializeField]
    private GameObject hardSliderTotalGo;
    [SerializeField]
    private GameObject hardNameBoxGo;

    //ITEM INFO
    [Header("Item Info")]
    [SerializeField]
    private GameObject itemCoinRewardGo;
    [SerializeField]
    private TextMeshProUGUI itemRewardNameText;
    [SerializeField]
    private TextMeshProUGUI itemRewardQuantityText;
    [SerializeField]
    private TextMeshProUGUI itemTotalQuantityText;
    /// <summary>
    /// The fill ratio is the tweened material count over the inventory cap read from game balance.
    /// </summary>
    [SerializeField]
    private Image itemAmountBar;
    [SerializeField]
    private Image itemRewardImage;
    [SerializeField]
    private GameObject materialOwnedNumGo;
    [SerializeField]
    private GameObject materialSliderTotalGo;
    [SerializeField]
    private GameObject materialNameBoxGo;
    //CARD INFO
    [Header("Card Info")]
    [SerializeField]
    private GameObject cardRewardGo;
    [SerializeField]
    private TextMeshProUGUI cardRewardNameText;
    [SerializeField]
    private TextMeshProUGUI cardRewardQuantityText;
    [SerializeField]
    private TextMeshProUGUI cardTotalQuantityText;
    [SerializeField]
    private Image cardRewardImage;
    [SerializeField]
    private Image cardQualityImage;
    [SerializeField]
    private Image cardAmountBar;
    [SerializeField]
    private Sprite greyQualitySprite;
    [SerializeField]
    private Sprite greenQualitySprite;
    [SerializeField]
    private Sprite blueQualitySprite;
    [SerializeField]
    private Sprite purpleQualitySprite;
    [SerializeField]
    private Sprite redQualitySprite;
    [SerializeField]
    private TextMeshProUGUI typeCardText;
    [SerializeField]
    private Image cardsReverseImage;
    [SerializeField]
    private Sprite cardReverseGreySprite;
    [SerializeField]
    private Sprite cardReverseRedSprite;
    [SerializeField]
    private Sprite cardReverseGreenSprite;
    [SerializeField]
    private Sprite cardReverseBlueSprite;
    [SerializeField]
    private Sprite cardReverseMoradoSprite;
    [SerializeField]
    private GameObject cardOwnedNumGo;
    [SerializeField]
    private GameObject cardSliderTotalGo;
    [SerializeField]
    private GameObject cardNameBoxGo;
    [SerializeField]
    private Sprite cardSliderBlueSprite;
    [SerializeField]
    private Sprite cardSliderGreenSprite;
    [SerializeField]
    private GameObject cardArrowLevelGo;
    /// <summary>
    /// Shown only when the card check in the reveal finds a level-1 card whose amount before this
    /// chest works out to -1.
    /// </summary>
    [SerializeField]
    private GameObject newItemText;
    


    
    /// <summary>
    /// Gets the soft and hard amounts in FillData and the current material or card before each of
    /// those reveals.
    /// </summary>
    [Header("Sonidos de rewards")]
    [SerializeField]
    private ChestRewardsSounds chestRewardsSounds;

    /// <summary>
    /// Text colours for the card quality label; epic and legendary both use violetaColor, and tubi
    /// cards use rojoColor.
    /// </summary>
    [Header("Colores de cartas")]
    [SerializeField]
    private Color32 grisColor;
    [SerializeField]
    private Color32 verdeColor;
    [SerializeField]
    private Color32 azulColor;
    [SerializeField]
    private Color32 violetaColor;
    [SerializeField]
    private Color32 rojoColor;

    /// <summary>
    /// Rare cards switch rareEffectsGo on and epicEffectsGo off, and epic cards do the reverse;
    /// common, legendary and tubi cards leave both as they were.
    /// </summary>
    [Space(10)]
    [SerializeField]
    private GameObject epicEffectsGo;
    [SerializeField]
    private GameObject rareEffectsGo;

    /// <summary>
    /// Sibling component fetched in FillData; each reveal passes its reward to it through an Init
    /// call, and ShowRecap displays it after the final tap.
    /// </summary>
    private UIChestLootRecap recapPanel;


    /// <summary>
    /// Set by assignloot and set to zero once its reveal has run, so the next reveal moves on to
    /// the following reward kind.
    /// </summary>
    public int hard_amount;
    public int soft_amount;

    /// <summary>
    /// Maps material id to amount; stays null when assignloot gets no materials, and each material
    /// reveal removes the entry it shows.
    /// </summary>
    private Dictionary<int, int> materials;
    /// <summary>
    /// Maps card id to amount, inserted in quality order by assignloot; each card reveal removes
    /// the entry it shows.
    /// </summary>
    private Dictionary<int, int> cards;

    private TubiEnums.ChestType chesttype;

    /// <summary>
    /// Stays at -1 until the final reward finishes revealing; RecapCloseScreen refuses to close
    /// until it is positive and a second has passed.
    /// </summary>
    float completeTime = -1;

    private GameObject screen;
    private GameObject chest;
    private UIChest uiChest;

    /// <summary>
    /// False until the first accepted tap triggers the chest's Open animation.
    /// </summary>
    private bool opened = false;

    /// <summary>
    /// Number of rewards not yet requested. FillData sets it to the total, and the opening tap and
    /// each advancing tap lower it by one. A completed tap at zero shows the recap.
    /// </summary>
    private int lootindex;
    private int totalloot;
    /// <summary>
    /// Last rounded tween value seen by CountTo's update callbacks; in the card case, a change
    /// fires the slider's Add trigger.
    /// </summary>
    int last_value;
    /// <summary>
    /// Real time when FillData ran; OpenChest ignores taps within half a second of it.
    /// </summary>
    private float startTime;
    /// <summary>
    /// True once the current reveal coroutine has finished, so the next tap advances instead of
    /// speeding up.
    /// </summary>
    private bool show_complete;
    /// <summary>
    /// Set by a tap during a reveal; it makes waits divide by animChest.speed and makes OpenChest
    /// ignore further taps until the reveal ends.
    /// </summary>
    private bool speedup = false;
    
    /// <summary>
    /// Yield instruction polled each frame. It keeps waiting until wait_time of scaled game time
    /// has passed, or wait_time divided by the chest animator's speed while speedup is set. Because
    /// the check is repeated every frame, a tap partway through shortens the remaining wait, e.g.
    /// 0.8 s at speed 5 ends 0.16 s after start_time.
    /// </summary>
    class WaitForSecondsWithSpeedup : CustomYieldInstruction
    {
        float start_time;
        float wait_time;
        UIChestLoot chestloot;

        public WaitForSecondsWithSpeedup(float _time, UIChestLoot _chestloot)
        {
            start_time = Time.time;
            wait_time = _time;
            chestloot = _chestloot;
        }
        public override bool keepWaiting
        {
            get
            {
                if (chestloot.speedup)
                    return Time.time - start_time < wait_time/chestloot.animChest.speed;
                else
                    return Time.time- start_time < wait_time;
            }
        }
    }


    /// <summary>
    /// Holds the most recently built CountTo iterator; the card reveal stops it before reusing the
    /// card panel.
    /// </summary>
    IEnumerator coroutine = null;

    /// <summary>
    /// Ids of the card and material currently shown, used to remove that entry after its reveal.
    /// </summary>
    int idcard = 0;
    int idmaterial = 0;

    /// <summary>
    /// CountTo sets this true at its start and false at the end of its first step;
    /// ShowNextRewardCour waits on it before marking the reveal complete.
    /// </summary>
    bool counting = false;

    /// <summary>
    /// Overwrites the card total text directly, bypassing the count-up formatting.
    /// </summary>
    public void changeTextCard(string s)
    {
        cardTotalQuantityText.text = s;
    }
    /// <summary>
    /// Switches music, hides the underlying screen, builds the chest for chesttype and counts the
    /// rewards. assignloot must have run first, because cards is read without a null check.
    /// Example: hard 5, soft 100, two materials and three cards give a lootindex and totalloot of
    /// 7, shown as "7/7".
    /// </summary>
    public override void FillData()
    {
        SoundManager.setCurrentMusic("chest_loot");

        recapPanel = base.gameObject.GetComponent<UIChestLootRecap>();

        if (screen != null)
            screen.SetActive(false);

        // Gold and Platinum share one prefab, and both tutorial types and any unlisted type fall
        // back to the first chest prefab.
        switch (chesttype)
        {
            case TubiEnums.ChestType.Free:
                InstantiateChest("GUI/Common/Chest/UIChest01");
                break;

            case TubiEnums.ChestType.Duel:
                InstantiateChest("GUI/Common/Chest/UIChest02");
                break;
            case TubiEnums.ChestType.Level1:
                InstantiateChest("GUI/Common/Chest/UIChest03");
                break;
            case TubiEnums.ChestType.Level2:
                InstantiateChest("GUI/Common/Chest/UIChest04");
                break;
            case TubiEnums.ChestType.Level3:
                InstantiateChest("GUI/Common/Chest/UIChest05");
                break;
            case TubiEnums.ChestType.Silver:
                InstantiateChest("GUI/Common/Chest/UIChest06");
                break;
            case TubiEnums.ChestType.Gold:
                InstantiateChest("GUI/Common/Chest/UIChest07");
                break;
            case TubiEnums.ChestType.Platinum:
                InstantiateChest("GUI/Common/Chest/UIChest07");
                break;

            case TubiEnums.ChestType.TutorialDuel:
                InstantiateChest("GUI/Common/Chest/UIChest01");
                break;
            case TubiEnums.ChestType.TutorialDuelEpic:
                InstantiateChest("GUI/Common/Chest/UIChest01");
                break;
            case TubiEnums.ChestType.Competition1:
                InstantiateChest("GUI/Common/Chest/UIChest12");
                break;
            case TubiEnums.ChestType.Competition2:
                InstantiateChest("GUI/Common/Chest/UIChest13");
                break;
            case TubiEnums.ChestType.Competition3:
                InstantiateChest("GUI/Common/Chest/UIChest14");
                break;
            case TubiEnums.ChestType.Competition4:
                InstantiateChest("GUI/Common/Chest/UIChest15");
                break;
            default:
                InstantiateChest("GUI/Common/Chest/UIChest01");
                break;
        }

        // Each coin type counts as a single reward, however large the amount.
        if(hard_amount > 0)
        {
            lootindex++;
        }

        if(soft_amount > 0)
        {
            lootindex++;
        }

        if(materials != null)
        {
            lootindex += materials.Count;
        }

        lootindex += cards.Count;

        totalloot = lootindex;
        QuantityText.text = lootindex.ToString() + '/' + totalloot.ToString();

        chestRewardsSounds.soft_amount = soft_amount;
        chestRewardsSounds.hard_amount = hard_amount;

        // Uses real time, so the half-second tap guard in OpenChest is not affected by time scale.
        startTime = Time.realtimeSinceStartup;
    }

    public override void ShowData()
    {
       
    }

    /// <summary>
    /// Loads the prefab from Resources and parents it under SlotChestParent with worldPositionStays
    /// false, so it keeps its local layout. It then passes this screen to UIChest.Init and replaces
    /// animChest with the prefab's own Animator, so every later trigger and speed change targets
    /// the new chest.
    /// </summary>
    private void InstantiateChest(string chestprefab)
    {
        chest = Instantiate(Resources.Load(chestprefab, typeof(GameObject)) as GameObject);
        chest.transform.SetParent(SlotChestParent, false);
        chest.SetActive(true);
        uiChest = chest.GetComponent<UIChest>();
        uiChest.Init(this);
        animChest = chest.GetComponent<Animator>();

    }
    /// <summary>
    /// Stores the coin amounts and builds the material and card dictionaries, skipping entries
    /// whose id or amount is zero or negative. Dictionary.Add throws ArgumentException if an id
    /// appears twice in either list, and _cards must not be null.
    /// </summary>
    public void assignloot(int _hard_amount , int _soft_amount , List<CchestsDAO.materialsloot> _materials , List<CchestsDAO.cardsloot> _cards)
    {
        Debug.Log("Assign loot");
        hard_amount = _hard_amount;
        soft_amount = _soft_amount;

        Debug.Log(_materials);
        // materials is only rebuilt when the list has entries; otherwise it keeps its current
        // value, which is null on a fresh screen.
        if (_materials != null && _materials.Count > 0)
        {
            materials = new Dictionary<int, int>();

            foreach (CchestsDAO.materialsloot material in _materials)
            {
                if (material.material > 0 && material.material_amount > 0)
                    materials.Add(material.material, material.material_amount);
                else 
                    Debug.Log("Material en chestloot no mostrado. Cambiado por soft? id: " + material.material + " amount: " + material.material_amount + " " );
            }

            print_chest_content_materials(materials);
        }


        // Sorts by the enum value parsed from each card's quality string; OrderBy is stable, so
        // cards of equal quality keep their list order. Enum.Parse throws if a quality string is
        // not a cardquality name.
        _cards = _cards.OrderBy(o => (TubiEnums.cardquality)Enum.Parse(typeof(TubiEnums.cardquality), DAO.card_items.getByid(o.card).quality)).ToList();
        cards = new Dictionary<int, int>();

        foreach (CchestsDAO.cardsloot card in _cards)
        {

            if (card.card > 0 && card.card_amount > 0)
                cards.Add(card.card, card.card_amount);
            else
                Debug.LogError("Card en chestloot erronea: id: " + card.card + " amount: " + card.card_amount);
        }

        print_chest_content_cards(cards);
    }

    /// <summary>
    /// Logs every id/amount pair on one line; assignloot calls this and the materials version with
    /// the freshly built dictionaries.
    /// </summary>
    public void print_chest_content_cards(Dictionary<int, int> cards)
    {
        string contenido = string.Empty;
        foreach (KeyValuePair<int, int> MyKVP in cards)
        {
            contenido = contenido + " Carta: " + MyKVP.Key + " Cantidad: " + MyKVP.Value;
        }
        Debug.Log("El cofre contiene estas cartas:" + contenido);
    }

    public void print_chest_content_materials(Dictionary<int, int> materials)
    {
        string contenido = string.Empty;
        foreach (KeyValuePair<int, int> MyKVP in materials)
        {
            contenido = contenido + " Material: " + MyKVP.Key + " Cantidad: " + MyKVP.Value;
        }
        Debug.Log("El cofre contiene estos materiales:" + contenido);
    }
    /// <summary>
    /// FillData hides this screen, and RecapCloseScreen and CloseScreen show it again; it may be
    /// left null.
    /// </summary>
    public void assignMainScreen(GameObject _screen)
    {
        screen = _screen;
    }

    public void assignChestType(TubiEnums.ChestType type)
    {
        chesttype = type;
    }

    /// <summary>
    /// Tap handler whose checks run in order. A tap within 0.5 s of FillData, or while speedup is
    /// on, is ignored. The first tap triggers Open and uses up one count. Once a reveal is
    /// complete, a tap shows the recap if no rewards remain and advances otherwise. During a
    /// reveal, a tap speeds both animators to 5. Example with 2 rewards: opening makes lootindex 1,
    /// the next completed tap makes it 0, and the one after shows the recap.
    /// </summary>
    public void OpenChest()
    {
        if (Time.realtimeSinceStartup - startTime < 0.5f)
            return;

        if (speedup)
            return;

        if (!opened)
        {
            if (animChest != null)
                animChest.SetTrigger("Open");
            SoundManager.playSound("Chest_open");

            opened = true;
            lootindex--;

        }
        else if (show_complete)
        {
            if (lootindex == 0)
            {
                softCoinRewardGo.SetActive(false);
                hardCoinRewardGo.SetActive(false);
                itemCoinRewardGo.SetActive(false);
                cardRewardGo.SetActive(false);
                // All four reward panels are hidden first, so only the recap remains visible.
                animItem.SetTrigger("Recap");
                recapPanel.ShowRecap();
            }

            else
            {
                lootindex--;
                NextReward();
            }

        }
        else
        {
            // Because speedup now makes OpenChest return early, no further tap is accepted until
            // the reveal ends.
            speedup = true;

            if (animChest != null)
            {
                animChest.speed = 5;
                animItem.speed = 5;
            }
        }
    }

    /// <summary>
    /// Closes only after the final reveal has set completeTime and more than one real second has
    /// passed since. It repeats CloseScreen's screen and music steps before calling it.
    /// </summary>
    public void RecapCloseScreen()
    {
        if(completeTime > 0 && Time.realtimeSinceStartup - completeTime > 1)
        {
            if (screen != null)
                screen.SetActive(true);

            SoundManager.setCurrentMusic("main_theme");
            CloseScreen();
        }
        else
        {
            return;     //Evitar cierre accidental del recap
        }
    }

    /// <summary>
    /// Resets both animators to normal speed and clears speedup and show_complete before triggering
    /// the chest's Show animation; it does not itself start ShowNextRewardCour.
    /// </summary>
    private void NextReward()
    {
        animChest.speed = 1;
        animItem.speed = 1;
        animChest.SetTrigger("Show");
        SoundManager.playSound("Chest_reveals");
        speedup = false;
        show_complete = false;
    }

    /// <summary>
    /// Clears show_complete and counting, then starts the reveal coroutine; taps that arrive before
    /// the coroutine ends take OpenChest's speed-up path.
    /// </summary>
    public void ShowNextReward()
    {
        show_complete = false;
        counting = false;

        StartCoroutine(ShowNextRewardCour());
    }

    /// <summary>
    /// Reveals one reward, chosen in priority order: soft coins, then hard coins, then the first
    /// material, then the first card. The chosen reward is zeroed or removed, so the next call
    /// picks the following one. Each branch hides its sub-elements, triggers Show, waits a frame
    /// and fills the texts. It then shows the owned count and name box after 0.8 s, and the slider
    /// after a further 0.5 s, before starting the count-up.
    /// </summary>
    IEnumerator ShowNextRewardCour()
    {
        QuantityText.text = lootindex.ToString() + '/' + totalloot.ToString();

        cardRewardGo.SetActive(false);
        softCoinRewardGo.SetActive(false);
        hardCoinRewardGo.SetActive(false);
        itemCoinRewardGo.SetActive(false);

        if (soft_amount > 0)
        {
            recapPanel.InitSoft(soft_amount);
            softOwnedNumGo.SetActive(false);
            softSliderTotalGo.SetActive(false);
            softNameBoxGo.SetActive(false);

            animItem.SetTrigger("Show");

            yield return new WaitForEndOfFrame();

            softCoinRewardGo.SetActive(true);
            softRewardNameText.text = LocaleManager.getLiteral("_soft_coins");
            softRewardQuantityText.text = '+' + soft_amount.ToString();


            // The displayed total starts at the account balance minus the reward and counts up to
            // the balance, e.g. money 1500 and reward 200 counts from 1300 to 1500.
            softTotalQuantityText.text = LocaleManager.formatMoney(DAO.accounts.userAccount.money - soft_amount).ToString();
           
      
            // This only builds the iterator. Its arguments, including the duration
            // 1/animChest.speed (1 s at normal speed, 0.2 s at speed 5), are fixed here, and
            // nothing runs until StartCoroutine below.
            coroutine = CountTo(DAO.accounts.userAccount.money - soft_amount, DAO.accounts.userAccount.money, 1 / animChest.speed, TubiEnums.assignedLoot.softmoney, 0);

             yield return new WaitForSecondsWithSpeedup(0.8f, this);

            softOwnedNumGo.SetActive(true);
            softNameBoxGo.SetActive(true);
            
             yield return new WaitForSecondsWithSpeedup(0.5f, this);

            softSliderTotalGo.SetActive(true);
            StartCoroutine(coroutine);
            soft_amount = 0;
        }
        else if (hard_amount > 0)
        {
            recapPanel.InitHard(hard_amount);
            hardOwnedNumGo.SetActive(false);
            hardSliderTotalGo.SetActive(false);
            hardNameBoxGo.SetActive(false);

            animItem.SetTrigger("Show");

            yield return new WaitForEndOfFrame();

            hardCoinRewardGo.SetActive(true);
            hardRewardNameText.text = LocaleManager.getLiteral("_hard_coins");
            hardRewardQuantityText.text = '+' + hard_amount.ToString();

            hardTotalQuantityText.text = LocaleManager.formatMoney(DAO.accounts.userAccount.hmoney - hard_amount).ToString();
            coroutine = CountTo(DAO.accounts.userAccount.hmoney - hard_amount, DAO.accounts.userAccount.hmoney, 1 / animChest.speed, TubiEnums.assignedLoot.hardmoney, 0);

            yield return new WaitForSecondsWithSpeedup(0.8f, this);

            hardOwnedNumGo.SetActive(true);
            hardNameBoxGo.SetActive(true);
            
            yield return new WaitForSecondsWithSpeedup(0.5f, this);

            hardSliderTotalGo.SetActive(true);
            StartCoroutine(coroutine);
            hard_amount = 0;
        }
        else if (materials != null && materials.Count > 0)
        {

            // Takes the first key the dictionary enumerates; the entry is removed afterwards even
            // when its amount is zero, so the material branch uses up one entry per call.
            var e = materials.Keys.GetEnumerator();

            if (e.MoveNext())
            {
                idmaterial = e.Current;
                int amount = 0;
                materials.TryGetValue(idmaterial, out amount);

                if (amount > 0)
                {
                    materialOwnedNumGo.SetActive(false);
                    materialSliderTotalGo.SetActive(false);
                    materialNameBoxGo.SetActive(false);

                    Cmaterial_items mat = DAO.material_items.getByid(idmaterial);

                    chestRewardsSounds.material_item = mat;
                    recapPanel.InitMaterial(amount, GameMode_Base.Get().DataManager.inventory.getSprite(mat));
                    animItem.SetTrigger("Show");

                    yield return new WaitForEndOfFrame();

                    itemCoinRewardGo.SetActive(true);
                    itemRewardNameText.text = DAO.material_items.GetMaterialName(mat);
                    itemRewardQuantityText.text = '+' + amount.ToString();

                    int totalMaterial = GameMode_Base.Get().DataManager.inventory.TotalStock(idmaterial, TubiEnums.Itemtype.MATERIAL);
                    itemRewardImage.sprite = GameMode_Base.Get().DataManager.inventory.getSprite(mat);
                    // Counts from the stock before this reward, floored at 0, up to the current
                    // stock, e.g. stock 30 with amount 10 counts from 20 to 30 against the cap
                    // read from the gb_inventory_acum balance entry.
                    coroutine = CountTo(Mathf.Max(0, totalMaterial - amount), totalMaterial, 1 / animChest.speed, TubiEnums.assignedLoot.material, DAO.game_balance.getByid("gb_inventory_acum").value);

                    yield return new WaitForSecondsWithSpeedup(0.8f, this);

                    materialOwnedNumGo.SetActive(true);
                    materialNameBoxGo.SetActive(true);
                    
                    yield return new WaitForSecondsWithSpeedup(0.5f, this);

                    materialSliderTotalGo.SetActive(true);
                    StartCoroutine(coroutine);


                    
                }
                else
                    Debug.LogError("Material amount 0 -> Cambio de material por soft?");


                materials.Remove(idmaterial);
            }
        }
        else if (cards.Count > 0)
        {
            // Stops the previously started count-up coroutine, if any, before the card panel is
            // reset.
            if (coroutine != null)
                StopCoroutine(coroutine);
            cardOwnedNumGo.SetActive(false);
            cardSliderTotalGo.SetActive(false);
            cardNameBoxGo.SetActive(false);
            cardArrowLevelGo.SetActive(false);
            newItemText.SetActive(false);

            yield return new WaitForEndOfFrame();

            cardTotalQuantityText.text = string.Empty;

            animItem.SetTrigger("Show");

            yield return new WaitForEndOfFrame();

            var e = cards.Keys.GetEnumerator();

            if (e.MoveNext())
            {
                idcard = e.Current;
                int cp_amount = 0;
                cards.TryGetValue(idcard, out cp_amount);

                Ccard_items card;

                card = DAO.card_items.getByid(idcard);

                chestRewardsSounds.card = card;

                cardRewardGo.SetActive(true);
                cardRewardImage.sprite = DAO.card_items.GetSprite(card);

                // Enum.Parse throws if card.quality is not a cardquality name; assignloot has
                // already parsed every card's quality the same way.
                TubiEnums.cardquality quality = (TubiEnums.cardquality)Enum.Parse(typeof(TubiEnums.cardquality), card.quality);

                // Cards with a nonzero tubi value skip the quality switch and always get the red
                // styling with recap value 2. In the switch, the last InitCard argument is 0 for
                // common, 1 for rare, 3 for epic and 4 for legendary.
                if (card.tubi == 0)
                {
                    switch (quality)
                    {
                        case TubiEnums.cardquality.common:
                            recapPanel.InitCard(cp_amount, DAO.card_items.GetSprite(card), greyQualitySprite,0);
                            cardQualityImage.sprite = greyQualitySprite;
                            cardsReverseImage.sprite = cardReverseGreySprite;
                            typeCardText.color = grisColor;
                            typeCardText.text = LocaleManager.getLiteral("_ui_card_quality_common");
                            break;
                        case TubiEnums.cardquality.rare:
                            recapPanel.InitCard(cp_amount, DAO.card_items.GetSprite(card), greenQualitySprite,1);
                            cardQualityImage.sprite = greenQualitySprite;
                            cardsReverseImage.sprite = cardReverseGreenSprite;
                            typeCardText.color = verdeColor;
                            typeCardText.text = LocaleManager.getLiteral("_ui_card_quality_rare");
                            epicEffectsGo.SetActive(false);
                            rareEffectsGo.SetActive(true);
                            break;
                        case TubiEnums.cardquality.epic:
                            recapPanel.InitCard(cp_amount, DAO.card_items.GetSprite(card), blueQualitySprite,3);
                            cardQualityImage.sprite = blueQualitySprite;
                            cardsReverseImage.sprite = cardReverseMoradoSprite;
                            typeCardText.color = violetaColor;
                            typeCardText.text = LocaleManager.getLiteral("_ui_card_quality_epic");
                            epicEffectsGo.SetActive(true);
                            rareEffectsGo.SetActive(false);
                            break;
                        case TubiEnums.cardquality.legendary:
                            recapPanel.InitCard(cp_amount, DAO.card_items.GetSprite(card), purpleQualitySprite,4);
                            cardQualityImage.sprite = purpleQualitySprite;
                            cardsReverseImage.sprite = cardReverseMoradoSprite;
                            typeCardText.color = violetaColor;
                            typeCardText.text = LocaleManager.getLiteral("_ui_card_quality_legendary");
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    recapPanel.InitCard(cp_amount, DAO.card_items.GetSprite(card), redQualitySprite, 2);
                    cardQualityImage.sprite = redQualitySprite;
                    cardsReverseImage.sprite = cardReverseRedSprite;
                    typeCardText.color = rojoColor;
                    typeCardText.text = LocaleManager.getLiteral("_ui_card_quality_tubi");
                }

                cardRewardNameText.text = LocaleManager.getLiteral(card._key);
                cardRewardQuantityText.text = "+" + cp_amount;

                Caccount_cards account_card = DAO.account_cards.getBycard_id(card.id);

                int cardlevelamount = 0;
                int cardlevelamountmax = 0;

                // The requirement comes from the card's current level and quality. The code treats
                // account_card.amount as including this reward, so extra, which is amount minus
                // cp_amount floored at 0, is the bar's starting point.
                Ccard_progress account_progress = DAO.card_progress.getBylevelAndQuality(account_card.level, card.quality);
                cardlevelamount = account_card.amount;
                int extra = cardlevelamount - cp_amount;
                if (extra < 0)
                    extra = 0;
                cardlevelamountmax = account_progress.amount;

                // Example: amount 12, cp_amount 4 and requirement 20 give extra 8, a 0.4 fill and
                // the blue slider; a requirement of zero or less shows a full green bar with the
                // level arrow.
                if (account_progress.amount > 0)
                    cardAmountBar.fillAmount = (float)extra / (float)account_progress.amount;
                else
                    cardAmountBar.fillAmount = 1;


                if (cardAmountBar.fillAmount != 1)
                {
                    cardArrowLevelGo.SetActive(false);
                    cardAmountBar.sprite = cardSliderBlueSprite;
                }
                else
                {
                    cardArrowLevelGo.SetActive(true);
                    cardAmountBar.sprite = cardSliderGreenSprite;
                }

                yield return new WaitForSecondsWithSpeedup(0.8f, this);

                cardOwnedNumGo.SetActive(true);
                cardNameBoxGo.SetActive(true);

                // True only at level 1 when the owned amount is one less than the reward, e.g.
                // amount 3 after receiving 4.
                if(cardlevelamount - cp_amount == -1 && account_card.level == 1)
                {
                    newItemText.SetActive(true);
                }

                yield return new WaitForSecondsWithSpeedup(0.5f, this);

                cardSliderTotalGo.SetActive(true);
                // Counts from amount minus reward up to amount against the level requirement;
                // CountTo clamps a negative start to 0.
                coroutine = CountTo(cardlevelamount - cp_amount, cardlevelamount, 1 / animChest.speed, TubiEnums.assignedLoot.card, cardlevelamountmax);
                StartCoroutine(coroutine);

                cards.Remove(idcard);
                
            }
        }

        // Waits while counting is set; CountTo sets and clears it within its first step, so this
        // loop does not wait for the tween to finish.
        while (counting)
        {
            yield return null;
        }
        
        this.speedup = false;
        this.show_complete = true;

        // Only the final reveal records completeTime, which is what lets RecapCloseScreen close.
        if (lootindex == 0)
        {
            completeTime = Time.realtimeSinceStartup;
        }

        yield return null;
    }

    /// <summary>
    /// Schedules a LeanTween value tween on this GameObject from inivalue (clamped to 0) to
    /// endvalue over duration seconds. Each update refreshes the text and, for materials and cards,
    /// the fill bar, with cpamount as the bar's denominator (0 for coins). The iterator sets
    /// counting, schedules the tween and clears counting in its first step, so it finishes before
    /// the tween does.
    /// </summary>
    private IEnumerator CountTo(int inivalue, int endvalue, float duration, TubiEnums.assignedLoot loottype, int cpamount)
    {
        counting = true;
        inivalue = Mathf.Max(0, inivalue);

        switch (loottype)
        {
            case TubiEnums.assignedLoot.softmoney:
                LeanTween.value(gameObject, (float)inivalue, (float)endvalue, duration)
                .setOnUpdate((float value) =>
                {
                    // last_value is only recorded in the coin cases; the card case uses the same
                    // comparison to fire its Add trigger.
                    if (last_value != Mathf.Round(value))
                    {

                        last_value = (int)Mathf.Round(value);
                    }

                    softTotalQuantityText.text = LocaleManager.formatNumberShort(Mathf.Round(value));
                });
                break;
            case TubiEnums.assignedLoot.hardmoney:
                LeanTween.value(gameObject, (float)inivalue, (float)endvalue, duration)
                .setOnUpdate((float value) =>
                {
                    if (last_value != Mathf.Round(value))
                    {
                        last_value = (int)Mathf.Round(value);
                    }

                    hardTotalQuantityText.text = LocaleManager.formatNumberShort(Mathf.Round(value));


                });
                break;
            case TubiEnums.assignedLoot.material:
                // The first text uses the raw clamped start, e.g. "20/100"; later updates switch
                // to the formatted numbers with spaced separators.
                itemTotalQuantityText.text = inivalue+ "/" + cpamount;
                LeanTween.value(gameObject, (float)inivalue, (float)endvalue, duration)
                .setOnUpdate((float value) =>
                {
                    if (last_value != Mathf.Round(value))
                        last_value = (int)Mathf.Round(value);

                    // Image.fillAmount is clamped to the 0–1 range, so a count above the cap shows
                    // a full green bar; a cap of 0 or less also forces a full bar.
                    if (cpamount > 0)
                    {
                        itemAmountBar.fillAmount = (float)value / (float)cpamount;
                    }
                    else
                        itemAmountBar.fillAmount = 1;

                    if (itemAmountBar.fillAmount != 1)
                    {
                        itemAmountBar.sprite = cardSliderBlueSprite;
                    }
                    else
                    {
                        itemAmountBar.sprite = cardSliderGreenSprite;
                    }

                    itemTotalQuantityText.text = LocaleManager.formatNumberShort(Mathf.Round(value)) + " / " + LocaleManager.formatNumber(cpamount);


                });
                break;
            case TubiEnums.assignedLoot.card:
                cardTotalQuantityText.text = inivalue + "/" + cpamount;
                LeanTween.value(gameObject, (float)inivalue, (float)endvalue, duration)
                .setOnUpdate((float value) =>
                {

                    if (last_value != Mathf.Round(value))
                    {
                        // Fires Add on the slider's Animator once per whole-number change, and
                        // only while its GameObject is active.
                        Animator anim = cardSliderTotalGo.GetComponent<Animator>();
                        if (anim.gameObject.activeSelf)
                            anim.SetTrigger("Add");

                        last_value = (int)Mathf.Round(value);
                    }



                    if (cpamount > 0)
                    {
                        cardAmountBar.fillAmount = (float)value / (float)cpamount;
                    }
                    else
                        cardAmountBar.fillAmount = 1;


                    // The level arrow and the green sprite appear exactly when the bar is full.
                    if (cardAmountBar.fillAmount != 1)
                    {
                        cardArrowLevelGo.SetActive(false);
                        cardAmountBar.sprite = cardSliderBlueSprite;
                    }
                    else
                    {
                        cardArrowLevelGo.SetActive(true);
                        cardAmountBar.sprite = cardSliderGreenSprite;
                    }


                    cardTotalQuantityText.text = LocaleManager.formatNumberShort(Mathf.Round(value)) + " / " + LocaleManager.formatNumber(cpamount);


                });
                break;
            default:
                break;
        }



        counting = false;
        yield return null;
    }

    /// <summary>
    /// Returns the index of the layer with the greatest weight; ties keep the lower index, and
    /// all-zero weights return 0.
    /// </summary>
    public int GetDominantLayer(Animator Animator)
    {
        int result = 0;
        float weight = 0;
        float tempWeight = 0;

        for (int x = 0; x < Animator.layerCount; x++)
        {
            tempWeight = Animator.GetLayerWeight(x);
            if (tempWeight > weight)
            {
                weight = tempWeight;
                result = x;
            }
        }

        return result;
    }

    /// <summary>
    /// Shows the hidden screen again and restores the main music. It shows the HUD unless GM is
    /// missing or the extended user profile screen is open, and then runs the base close.
    /// </summary>
    public override void CloseScreen()
    {
        if (screen != null)
            screen.SetActive(true);

        SoundManager.setCurrentMusic("main_theme");
     
        if (GM.Get() != null && !GM.Get().IsScreenOpen(TubiEnums.GUIType.USERPROFILEEXTENDED))
                GM.Get().ShowGUI(TubiEnums.GUIType.HUD);

        base.CloseScreen();
    }

  
}
