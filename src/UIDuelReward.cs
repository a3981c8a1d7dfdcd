/*
 * Shows what the player earned from a duel: the elo count-up and tier badge change, then up to two
 * pages of reward slots, and finally a move to the store or the happiness reward. The state lives
 * in statics set before the screen opens (data, has_usb) and in screenIndexReward, which FillData
 * resets and each FillRewards call advances. Page 0 is built in FillData and page 1 in ExitScreen.
 * EnableReward, ShowFansUpgrade, ShowTierUpgrade and ActiveExitButton are public steps called from
 * outside, and has_been_show keeps the tier change from playing twice. Hard currency and materials
 * are credited at the moment their slot is filled.
 */
using UnityEngine;
using UnityEngine.UI;
using DB;
using TMPro;


/// <summary>
/// Clase principal de la ventana de recompensas de los duelos.
/// </summary>
public class UIDuelReward : UIScreenBase
{

    public Image tierImage;
    public TextMeshProUGUI eloText;
    public Animator animReward;

    /// <summary>
    /// Three parallel slot arrays: FillRewards uses the same index in rewardsObjs, rewardsImage and
    /// rewardsText, and it always touches slots 0 to 2.
    /// </summary>
    public GameObject[] rewardsObjs;
    public Image[] rewardsImage;
    public TextMeshProUGUI[] rewardsText;
    public Sprite usbSprite;
    /// <summary>
    /// Chest icons indexed by reward type minus 3, with the last entry used for types 10 and 16.
    /// </summary>
    public Sprite[] chest_icons;
    public Sprite hmoneySprite;

    public TextMeshProUGUI ascText;

    public Button exitButton;

    /// <summary>
    /// Set when the tier change animation is triggered. It stops that animation from being
    /// triggered again and stops the elo count-up from starting.
    /// </summary>
    bool has_been_show = false;
    [HideInInspector]
    public bool change_tier_up = true;
    bool has_cofre = false;

    /// <summary>
    /// Set by UIDuelResult.NextScreen. It puts a USB in slot 0 of page 0 and sends the exit to the
    /// store.
    /// </summary>
    public static bool has_usb = false;

    /// <summary>
    /// Duel result read by every step here. FillData, EnableReward and ExitScreen read it without a
    /// null check, so it must be set before the screen opens.
    /// </summary>
    public static DuelCardsReceive data = null;


    /// <summary>
    /// Page that the next FillRewards call builds: 0 for chest, USB and hard currency, 1 for
    /// materials.
    /// </summary>
    public static int screenIndexReward;
    public override void FillData()
    {
        ascText.gameObject.SetActive(false);
        exitButton.gameObject.SetActive(false);
        // Shows the elo and tier from before the duel, so the count-up has a starting point.
        ShowScreen();
        screenIndexReward = 0;
        // Builds page 0 and moves screenIndexReward to 1.
        FillRewards();
        has_been_show = false;

        // When CheckTutorial returns 0, the elo number is hidden.
        bool tuto =TutorialCardGameController.CheckTutorial() == 0;
        if (tuto )
        {
            eloText.gameObject.SetActive(false);
        }
        else
            eloText.gameObject.SetActive(true);

        var tut = DB.DAO.accounts.userAccount.tutorial_cards;

        if (tut != 1)
        {
            int steppos = 1;
            var step = DB.DAO.account_progress.getByid(TubiEnums.Account_process_types.ap_tutorial.ToString());
            if (step != null)
                steppos = step.value;

        }
    }

    public override void ShowData() {}

    void ShowNextReward()
    {
    }

    void endReward()
    {

    }

    public void FillRewardIdle() 
    {
    }

    public void PlaySoundItemFlip() 
    {
        SoundManager.playSound("chest_reward_flip");
    }

    /// <summary>
    /// Pre-duel elo is the current elo minus data.elodiff. For example, 1200 with elodiff 25 shows
    /// 1175 and the tier image for 1175.
    /// </summary>
    void ShowScreen()
    {

        tierImage.sprite = DB.DAO.accounts.getEloImage(DB.DAO.accounts.userAccount.elo-data.elodiff);
        eloText.text = LocaleManager.formatNumber(DB.DAO.accounts.userAccount.elo-data.elodiff);


    }

    public void ShowFansUpgrade()
    {

        if (!has_been_show)
        {
            // Tweens the shown number from the pre-duel elo to the current elo over one second,
            // e.g. 1175 up to 1200, rounded to 0 decimals on each update.
            LeanTween.value(this.gameObject, DB.DAO.accounts.userAccount.elo-data.elodiff, DB.DAO.accounts.userAccount.elo, 1f).setOnUpdate((float value) =>
            {
                eloText.text = LocaleManager.formatNumber(value,0);
            });
        }
        Debug.Log("TESTER2: " + DB.DAO.accounts.userAccount.elo);
    }


    public void ShowTierUpgrade()
    {
        // Swaps to the badge for the current elo, which is the post-change tier.
        tierImage.sprite = DB.DAO.accounts.getEloImage(DB.DAO.accounts.userAccount.elo);

    }

    /// <summary>
    /// Hides all three slots, fills the page named by screenIndexReward, then advances the index.
    /// Any index above 1 leaves all slots hidden.
    /// </summary>
    public void FillRewards()
    {

        rewardsObjs[0].SetActive(false);
        rewardsObjs[1].SetActive(false);
        rewardsObjs[2].SetActive(false);

        // A non-null Reward means a chest was won, which decides the slot each item lands in.
        if(data.Reward != null)
        {
            switch (screenIndexReward)
            {
                case 0:
                    has_cofre = true;
                    // Layout with a chest: slot 0 holds the USB if there is one, slot 1 the chest
                    // and slot 2 the hard currency. Slot 0 can stay hidden while slots 1 and 2
                    // show.
                    if (has_usb)
                    {
                        rewardsObjs[0].SetActive(true);
                        rewardsImage[0].sprite = usbSprite;
                        rewardsText[0].text = "1";
                        UIChestHallChestMatch.hightlight_usb = data.duelchestvictories;
                    }
                    rewardsObjs[1].SetActive(true);
                    // Types 10 and 16 use the last icon. Any other type uses index type - 3, e.g.
                    // type 5 gives chest_icons[2].
                    if (data.Reward.type == 10 || data.Reward.type == 16)
                    {
                        rewardsImage[1].sprite = chest_icons[chest_icons.Length-1];
                    }
                    else
                    {
                        rewardsImage[1].sprite = chest_icons[data.Reward.type - 3];
                    }

                    rewardsText[1].text = "1";
                    if (data.Reward_tier != null && data.Reward_tier.hmoney>0)
                    {
                        Debug.Log("reward hard en pos 2 si cofre si usb "+ data.Reward_tier.hmoney);
                        rewardsObjs[2].SetActive(true);
                        rewardsImage[2].sprite = hmoneySprite;
                        rewardsText[2].text = LocaleManager.formatNumber(data.Reward_tier.hmoney);

                        // The currency is credited here, while the slot is built, tagged with the
                        // tier of the current elo.
                        DAO.accounts.addHardCurrency(
                        data.Reward_tier.hmoney
                        , TubiEnums.CurrencyItemType.tierReward
                        , DAO.accounts.getTier(DAO.accounts.userAccount.elo).ToString()
                        , true
                        );
                    }
                    break;
                case 1:
                    if(data.Reward_tier != null)
                    {
                        int i = 0;
                        // i follows the position in the materials list, including skipped entries
                        // with id 0, so a material can land in a later slot. Entries at or past
                        // the slot count are skipped.
                        foreach(MaterialRewardDuel mat_reward in data.Reward_tier.materials)
                        {
                            if(mat_reward.mat_id != 0 && i < rewardsImage.Length)
                            {
                                Debug.Log("mat id: " + mat_reward.mat_id + " mat amount " + mat_reward.amount);
                                rewardsObjs[i].SetActive(true);
                                rewardsImage[i].sprite = DB.DAO.material_items.GetMaterialSprite(mat_reward.mat_id);
                                rewardsText[i].text = LocaleManager.formatNumber(mat_reward.amount);
                                AddMaterial(mat_reward.mat_id, mat_reward.amount);
                            }
                            i++;
                        }
                        // Clearing Reward_tier marks page 1 as done. ExitScreen then closes
                        // instead of showing more, and EnableReward no longer counts it as a
                        // reward.
                        data.Reward_tier = null;
                    }
                    break;
            }
        }
        else
        {
            switch (screenIndexReward)
            {
                case 0:
                    has_cofre = false;
                    // Layout without a chest: the USB in slot 0 with hard currency in slot 1, or
                    // hard currency alone in slot 0.
                    if (has_usb)
                    {
                        rewardsObjs[0].SetActive(true);
                        rewardsImage[0].sprite = usbSprite;
                        rewardsText[0].text = "1";
                        UIChestHallChestMatch.hightlight_usb = data.duelchestvictories;
                        if (data.Reward_tier != null && data.Reward_tier.hmoney > 0)
                        {
                            Debug.Log("reward hard en pos 1 no cofre si usb " + data.Reward_tier.hmoney);
                            rewardsObjs[1].SetActive(true);
                            rewardsImage[1].sprite = hmoneySprite;
                            rewardsText[1].text = LocaleManager.formatNumber(data.Reward_tier.hmoney);

                            DAO.accounts.addHardCurrency(
                            data.Reward_tier.hmoney
                            , TubiEnums.CurrencyItemType.tierReward
                            , DAO.accounts.getTier(DAO.accounts.userAccount.elo).ToString()
                            , true
                            );
                        }
                    }
                    else if(data.Reward_tier != null && data.Reward_tier.hmoney > 0)
                    {
                        Debug.Log(" reward hard en pos 0 no usb y no cofre " + data.Reward_tier.hmoney);
                        rewardsObjs[0].SetActive(true);
                        rewardsImage[0].sprite = hmoneySprite;
                        rewardsText[0].text = LocaleManager.formatNumber(data.Reward_tier.hmoney);

                        DAO.accounts.addHardCurrency(
                        data.Reward_tier.hmoney
                        , TubiEnums.CurrencyItemType.tierReward
                        , DAO.accounts.getTier(DAO.accounts.userAccount.elo).ToString()
                        , true
                        );
                    }
                    break;
                case 1:
                    if(data.Reward_tier != null)
                    {
                        int i = 0;
                        // Same slot-by-position rule and crediting as in the chest branch.
                        foreach(MaterialRewardDuel mat_reward in data.Reward_tier.materials)
                        {
                            if(mat_reward.mat_id != 0 && i < rewardsImage.Length)
                            {
                                Debug.Log("mat id: " + mat_reward.mat_id + " mat amount " + mat_reward.amount);
                                rewardsObjs[i].SetActive(true);
                                rewardsImage[i].sprite = DB.DAO.material_items.GetMaterialSprite(mat_reward.mat_id);
                                rewardsText[i].text = LocaleManager.formatNumber(mat_reward.amount);
                                AddMaterial(mat_reward.mat_id, mat_reward.amount);
                            }
                            i++;
                        }
                        data.Reward_tier = null;
                    }
                    break;
            }
        }

        screenIndexReward +=1;
    }

    /// <summary>
    /// Chooses the next animation. A tier change comes first if it has not been shown yet;
    /// otherwise the Rewards animation plays when there is a chest, a USB or a tier reward;
    /// otherwise only the exit button appears. The tiers are computed for elo - elodiff and for the
    /// current elo.
    /// </summary>
    public void EnableReward()
    {
        int tier_before = DB.DAO.accounts.getTier(DB.DAO.accounts.userAccount.elo - data.elodiff);
        int tier_after = DB.DAO.accounts.getTier(DB.DAO.accounts.userAccount.elo);
        Debug.Log("elodiff reward " + data.elodiff);
        Debug.Log("booleano de entrada has_been_show:" + has_been_show);
        if (tier_before != tier_after && !has_been_show)
        {
            Debug.Log("Show change TIER!");
            has_been_show = true;
            if (tier_before < tier_after)
            {
                change_tier_up = true;
            }
            else
            {
                change_tier_up = false;
            }

            animReward.SetTrigger("Change");
        }
        else if(data.Reward != null || has_usb || data.Reward_tier != null)
        {
            animReward.SetTrigger("Rewards");
        }
        else
        {
            exitButton.gameObject.SetActive(true);
        }
    }

    public void ActiveExitButton()
    {
        exitButton.gameObject.SetActive(true);
    }

    public void ExitScreen()
    {

        // While Reward_tier is still set, materials remain unshown, so page 1 is built and the
        // rewards animation replays from its start instead of leaving.
        if(data.Reward_tier != null && data.Reward_tier.materials.Count > 0)
        {
            exitButton.gameObject.SetActive(false);
            FillRewards();
            animReward.Play("anim@DuelRewardRewards", 0, 0f);
        }
        else
        {
            Debug.Log("Exit screen duel reward");
            // Leaving also resets the session expiry state on ServerController.
            CloseScreen();
            ServerController._instance.sessionExpired = false;
            ServerController._instance.currentSessionExpireTime = 0;
            // A chest or a USB sends the player to the store through ShowStoreEvent. Otherwise the
            // happiness reward is applied here.
            if (data != null && data.Reward != null || has_usb)
            {
                if (data.Reward != null)
                {
                    Debug.Log("Exit screen duel reward. Has reward -> ShowChestHall");
                }
                if (has_usb)
                {
                    Debug.Log("Exit screen duel reward. Has usb -> ShowChestHall");
                }
                GameMode_Base.Get().Player.ManageEvent(new ShowStoreEvent());
            }
            else
            {
                if(data == null)
                {
                    Debug.LogError("Exit screen duel reward. Data null! -> Forzamos happyReward");
                }
                else if(data.Reward == null)
                {
                    Debug.Log("Exit screen duel reward. Reward null -> happyReward");
                }
                if(!has_usb)
                {
                    Debug.Log("Exit screen duel reward. No has usb -> happyReward");
                }
                UIDuelResult.happyReward();
            }
        }
    }

    /// <summary>
    /// Adds the material to the inventory. When that fails, the items are sold to the server
    /// instead, for price times amount, e.g. 15 × 4 = 60.
    /// </summary>
    private void AddMaterial(int matid, int amount)
    {
        bool added = GameMode_Base.Get().DataManager.inventory.AddMaterialOrMoney(matid, amount);

        if (!added)
        {
            int price = GameMode_Base.Get().DataManager.inventory.getPrice(matid, TubiEnums.Itemtype.MATERIAL);

            ServerSellItem sill = new ServerSellItem();
            sill.acc = (int)TubiEnums.ServerRequests.SellItem;
            sill.amount = amount;
            sill.itemid = matid;
            sill.money = price*amount;
            sill.type = TubiEnums.Itemtype.MATERIAL;

            GameMode_Base.Get().ActionManager.SendToServerAsync(sill);
        }
    }
}
