/*
 * Character picker. FillData builds one box per youtuber, sorted by order, and clicking a box
 * calls showYoutuberProfile. That method switches to an info panel, spawns a preview model
 * rendered into tubiImage and fills in the card stats. OnCloseClicked steps back from the info
 * panel to the list, or closes the screen when the list is showing. OnCreateTubi registers the
 * selected youtuber with the server. The preview object, youtuber_selected and isFirstCharacter
 * are shared between these paths, and setCheatMode rebuilds the list with the cheat flag on.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;

public class UISelectTubi : UIScreenBase
{



    /// <summary>
    /// Static, so every instance sends the same house number on registration; it stays 1 unless
    /// other code changes it.
    /// </summary>
    public static int num_house = 1;

    [SerializeField]
    Button closeButtonEsp;

    [Header("Info de Seleccion de tubis")]
    [SerializeField]
    GameObject selectTubiGo;
    [SerializeField]
    GameObject tubiinfoGo;


    [Space(10)]
    [SerializeField]
    Button settingsButton;


    [Space(10)]
    [SerializeField]
    Transform tubisParentTrans;
    [SerializeField]
    GameObject tubiBoxPrefab;

    [Header("Tubi Info")]

    [SerializeField]
    TextMeshProUGUI nameText;
    [SerializeField]
    TextMeshProUGUI healthText;


    [Space(10)]
    [SerializeField]
    Image nationalityImage;
    [SerializeField]
    RawImage tubiImage;

    [Space(10)]
    [SerializeField]
    Button createButton;

    [Header("Card Tubi Info")]
    [SerializeField]
    TextMeshProUGUI cardNameText;
    [SerializeField]
    TextMeshProUGUI cardHealthText;
    [SerializeField]
    TextMeshProUGUI cardLevelText;
    [SerializeField]
    TextMeshProUGUI cardManaText;
    [SerializeField]
    TextMeshProUGUI cardAtqText;
    [SerializeField]
    TextMeshProUGUI cardAccText;
    [SerializeField]
    TextMeshProUGUI cardDescriptionText;
    [Space(10)]
    [SerializeField]
    Image cardImage;
    [SerializeField]
    Image healImage;
    [SerializeField]
    Image bufImage;

    [SerializeField]
    Image cardAtqLeftImage;
    [SerializeField]
    Image cardAtqCenterImage;
    [SerializeField]
    Image cardAtqRightImage;
    [SerializeField]
    Image cardAccLeftImage;
    [SerializeField]
    Image cardAccRightImage;


    /// <summary>
    /// Preview model, created lazily on the first profile view and destroyed when leaving the info
    /// panel or creating the character; the null check in showYoutuberProfile relies on this.
    /// </summary>
    public GameObject tubi;


    public GameObject TubiPrefab;

    /// <summary>
    /// True when the account has no characters; the list then hides its close button so the player
    /// cannot leave without picking one.
    /// </summary>
    bool isFirstCharacter;
    /// <summary>
    /// Set on each profile view and read by OnCreateTubi; it stays null until a box is clicked.
    /// </summary>
    DB.Cyoutuber_list youtuber_selected;
    /// <summary>
    /// Refilling after setting the flag makes every box interactable regardless of availability,
    /// and the flag is also passed on to registration.
    /// </summary>
    public void setCheatMode()
    {
        cheatmode = true;
        FillData();
    }
    bool cheatmode = false;

    public override void FillData()
    {
        selectTubiGo.SetActive(true);
        tubiinfoGo.SetActive(false);

        List<DB.Ccharacters> chars = DB.DAO.characters.fill();
        if (chars.Count > 0)
        {
            isFirstCharacter = false;
        }
        else
        {
            isFirstCharacter = true;
        }

        if (isFirstCharacter)
        {
            closeButtonEsp.gameObject.SetActive(false);
        }
        else
        {
            closeButtonEsp.gameObject.SetActive(true);
        }

        List<DB.Cyoutuber_list> youtubers = DB.DAO.youtuber_list.fillByavailableCheated(1, cheatmode);
        // Ascending by order, so boxes appear in that sequence; List.Sort is unstable, so entries
        // with equal order have no fixed relative position.
        youtubers.Sort((DB.Cyoutuber_list x, DB.Cyoutuber_list y) => x.order.CompareTo(y.order));

        // Old boxes are removed before rebuilding so that repeated FillData calls, such as the one
        // from setCheatMode, do not duplicate entries.
        tubisParentTrans.destroyAllChildren();
        foreach (DB.Cyoutuber_list you in youtubers)
        {
            GameObject go = Instantiate(tubiBoxPrefab);
            go.transform.SetParent(tubisParentTrans, false);

            UISelectTubiBox box = go.GetComponent<UISelectTubiBox>();
            if (box != null)
            {
                // Since C# 5 each foreach iteration gets a fresh variable, so each box's lambda
                // opens its own youtuber rather than the last one.
                box.FillTubi(you, () => { showYoutuberProfile(you); } , cheatmode);
            }
        }


        // Starts the chooseTubi progression step; showYoutuberProfile marks it complete.
        Tracker.trackFirstTimeUX(GameAnalyticsSDK.GAProgressionStatus.Start, "00010_chooseTubi");
    }

    void showYoutuberProfile(DB.Cyoutuber_list you)
    {
        
        Tracker.trackFirstTimeUX(GameAnalyticsSDK.GAProgressionStatus.Complete, "00010_chooseTubi");
        Tracker.trackFirstTimeUX(GameAnalyticsSDK.GAProgressionStatus.Start, "00020_choosenTubi");

        youtuber_selected = you;
        
        selectTubiGo.SetActive(false);


        tubiinfoGo.SetActive(true);

        nameText.text = LocaleManager.getLiteral(you.name);

        // On the info panel the close button always shows, even for a first character, because it
        // only leads back to the list.
        closeButtonEsp.gameObject.SetActive(true);

        // An existing preview and its 512x1024 render texture are reused, and only a missing or
        // destroyed one is recreated.
        if (tubi == null)
        {
            tubi = Instantiate(TubiPrefab, Vector3.zero, Quaternion.identity);
            tubiImage.texture = tubi.GetComponent<TubiOnCamera>().CreateRenderTexture(512, 1024);
        }


        // Default outfit keyed by dress family. Enum.Parse throws if a dress_family string is not
        // a DressFamily name, and Dictionary.Add throws if two default items share a family.
        List<DB.Cdress_items> default_dress = DB.DAO.dress_items.fillDefaultDress(youtuber_selected.id);
        Dictionary<TubiEnums.DressFamily, DB.Cdress_items> default_dress_dictionary = new Dictionary<TubiEnums.DressFamily, DB.Cdress_items>();
        foreach (DB.Cdress_items di in default_dress)
        {
            default_dress_dictionary.Add((TubiEnums.DressFamily)System.Enum.Parse(typeof(TubiEnums.DressFamily), di.dress_family), di);
        }


        tubi.GetComponent<TubiOnCamera>().CreateNewChar(youtuber_selected, TubiEnums.CharStage.Adult, (TubiEnums.CharComplexion)youtuber_selected.base_body, default_dress_dictionary);

        DB.Ccard_items card = DB.DAO.card_items.getBytubi(youtuber_selected.id);
        // With no card for this youtuber, the card fields keep the values from the previous
        // profile.
        if (card != null)
        {
            // Stats come from the level of the card the player owns, or from level 1 when it is
            // not owned; for example, an owned card at level 3 reads the level-3 row.
            DB.Caccount_cards account_card = DB.DAO.account_cards.getBycard_id(card.id);

            DB.Ccard_item_bylevel card_level = null;
            if (account_card != null)
            {
                card_level = DB.DAO.card_item_bylevel.getBycard_idAndLevel(card.id, account_card.level);
            }
            else
            {
                card_level = DB.DAO.card_item_bylevel.getBycard_idAndLevel(card.id, 1);
            }

            cardNameText.text = LocaleManager.getLiteral(card._key);
            cardHealthText.text = LocaleManager.formatNumber(card_level.health);
            // The level label uses card.level from the card row, not the level used for the stats
            // above.
            cardLevelText.text = LocaleManager.getLiteral("_ui_level", "level", LocaleManager.formatNumber(card.level));
            cardManaText.text = LocaleManager.formatNumber(card_level.elixir_cost);
            cardAtqText.text = LocaleManager.formatNumber(card_level.attack );
            cardAccText.text = LocaleManager.formatNumber(card_level.action );
            cardDescriptionText.text = LocaleManager.getLiteral(card.desc_key, "value", card_level.action.ToString());

            cardImage.sprite = DB.DAO.card_items.GetSprite(card);


            // Each of the three attack arrows is shown only when its flag equals 1.
            if (card_level.left_up == 1)
            {
                cardAtqLeftImage.gameObject.SetActive(true);
            }
            else
            {
                cardAtqLeftImage.gameObject.SetActive(false);
            }

            if (card_level.up == 1)
            {
                cardAtqCenterImage.gameObject.SetActive(true);
            }
            else
            {
                cardAtqCenterImage.gameObject.SetActive(false);
            }

            if (card_level.right_up == 1)
            {
                cardAtqRightImage.gameObject.SetActive(true);
            }
            else
            {
                cardAtqRightImage.gameObject.SetActive(false);
            }

            if (cardAccLeftImage != null)
            {
                // Side arrows: 2 shows the single green arrow, 3 the double one, and any other
                // value hides it; the null checks let a prefab omit these images.
                if (card_level.left == 2 || card_level.left == 3)
                {
                    cardAccLeftImage.gameObject.SetActive(true);
                    if (card_level.left == 2)
                    {
                        cardAccLeftImage.sprite = TSResources.Common.sprite_card_arrow_middleleft_green;
                    }
                    else if (card_level.left == 3)
                    {
                        cardAccLeftImage.sprite = TSResources.Common.sprite_card_arrow_middleleft_double_green;
                    }
                }
                else
                {
                    cardAccLeftImage.gameObject.SetActive(false);
                }
            }

            if (cardAccRightImage != null)
            {
                if (card_level.right == 2 || card_level.right == 3)
                {
                    cardAccRightImage.gameObject.SetActive(true);
                    if (card_level.right == 2)
                    {
                        cardAccRightImage.sprite = TSResources.Common.sprite_card_arrow_middleright_green;
                    }
                    else if (card_level.right == 3)
                    {
                        cardAccRightImage.sprite = TSResources.Common.sprite_card_arrow_middleright_double_green;
                    }
                }
                else
                {
                    cardAccRightImage.gameObject.SetActive(false);
                }
            }


            // Cojo el tubi original para saber la vida. La carta depende del tubi especifico.
            DB.Cyoutuber_list tubi = DB.DAO.youtuber_list.getByid(card.tubi);
            // This local tubi hides the preview field of the same name for the rest of the block;
            // health comes from the card's youtuber row, and "-" is shown if that row is missing.
            if (tubi != null)
            {
                healthText.text = LocaleManager.formatNumber(tubi.base_health);
            }
            else
            {
                healthText.text = "-";

            }

            // Both skill icons are reset first so the previous youtuber's icon does not linger.
            // The heal skill name shows the fixed heal image, any other non-empty name loads its
            // sprite from Resources/SkillIcons, and an empty name shows neither.
            healImage.enabled = false;
            bufImage.enabled = false;
            if (card.skill_type == "sprite_deckmanager_skill_heal_1")
            {
                healImage.enabled = true;
            }
            else if(card.skill_type != string.Empty)
            {
                bufImage.enabled = true;
                bufImage.sprite = Resources.Load<Sprite>("SkillIcons/"+card.skill_type);
            }


        } 
    }

    public void OnCloseClicked()
    {
        // From the info panel, this returns to the list, restores the close button according to
        // isFirstCharacter and destroys the preview. Unity's == null then treats the destroyed
        // object as null, so the next profile view recreates it.
        if (tubiinfoGo.activeSelf)
        {
            selectTubiGo.SetActive(true);

            tubiinfoGo.SetActive(false);
            if (isFirstCharacter)
            {
                closeButtonEsp.gameObject.SetActive(false);
            }
            else
            {
                closeButtonEsp.gameObject.SetActive(true);
            }

            if (tubi != null)
            {
                Destroy(tubi);
            }
        }
        else
        {
            CloseScreen();
        }
    }

    public void OnButtonConfig()
    {

        Debug.Log("config");
        GM.Get().ShowGUI(TubiEnums.GUIType.SETUPSCREEN);

    }

    public void OnCreateTubi()
    {
        // The loading overlay and the disabled create button block a second registration; neither
        // is restored here.
        Loading.Show();
        createButton.interactable = false;

        // Depends on youtuber_selected, so a profile view must have come first.
        GameMode_Base.Get().ActionManager.ServerInstance.RegisterPlayer(youtuber_selected.id, num_house, cheatmode);

        if (tubi != null)
        {
            Destroy(tubi);
        }

        Tracker.trackFirstTimeUX(GameAnalyticsSDK.GAProgressionStatus.Complete, "00020_choosenTubi");
    }

    public override void ShowData()
    {
         
    }
}
