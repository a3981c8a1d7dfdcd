/*
 * Drives one page of the pre-duel tier scroller. Init decides from the player's tier whether this
 * tier is passed, current or still ahead, then either fills the progress slider or shows a lock,
 * and sets up the season-chest button. Two popups, first-time rewards and season rewards, open
 * from their buttons and close each other. Update closes them after three seconds or on any mouse
 * press. Reward lookups use current_tier_id, which Init sets to the panel's index and RefreshTier
 * can later overwrite with the scroller's page.
 */
using TubiEnums;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DB;

public class UIPreDuelTierPanel : MonoBehaviour
{
    [Header("Info Tier")]
    public Image tierImage;
    public Slider tierSlider;
    public Image barSliderImage;
    public Sprite barBlueSprite;
    public Sprite barGreenSprite;
    public TextMeshProUGUI unlockInfoText;
    public TextMeshProUGUI tierProgressText;
    public TextMeshProUGUI tierTitleText;
    public GameObject seasonRewardText;
    public GameObject lockGo;
    public Material material;

    [Header("Info First Time Reward")]
    public GameObject[] rewardGo;
    public Image rewardImage;
    public GameObject popupinfo;
    public GameObject common_material;
    public GameObject rare_material;
    public GameObject epic_material;
    public GameObject hard_coin;
    public GameObject common_amount;
    public GameObject rare_amount;
    public GameObject epic_amount;
    public GameObject hcoin_amount;

    [Header("Info Season Reward")]
    public Image chestImage;
    public Sprite[] chestBoxImage;
    public GameObject popupinfoSeason;
    public GameObject total_card;
    public GameObject rare_card;
    public GameObject epic_card;
    public GameObject total_card_amount;
    public GameObject rare_card_amount;
    public GameObject epic_card_amount;
    /// <summary>
    /// Index used for every reward lookup; the season chest lookup adds one to it.
    /// </summary>
    private int current_tier_id;

    /// <summary>
    /// Countdown in seconds for each popup. It only runs while the matching active flag is set, and
    /// it is reset to 3 when that popup hides.
    /// </summary>
    private float popup_timer;
    private float popup_timer_season;
    private bool popup_timer_active;
    private bool popup_season_timer_active;

    public void Init(int i, Caccounts ac, int stateTier, Ctiers_list tier)
    {
        popup_timer = 3f;
        popup_timer_season = 3f;
        popup_timer_active = false;
        popup_season_timer_active = false;
        current_tier_id = i;
        // Previous tier by id, or this tier itself when none exists; only its points are used, for
        // the unlock text.
        Ctiers_list lastTier = tier;

        if(DAO.tiers_list.getByid(tier.id - 1) != null)
        {
            lastTier = DAO.tiers_list.getByid(tier.id - 1);
        }
        
        // The tier stays locked until the player's best elo has gone past its points; with points
        // 400 it needs a max_elo of 401.
        bool locked = DAO.accounts.userAccount.max_elo < tier.points + 1;

        gameObject.SetActive(true);
        rewardGo[0].SetActive(false);
        rewardGo[1].SetActive(false);
        lockGo.SetActive(false);
        popupinfo.SetActive(false);

        tierImage.sprite = DAO.accounts.getEloImage(tier);

        tierTitleText.text = LocaleManager.getLiteral(tier.key);

        // stateTier is reused to hold a mode: 2 when this tier is above the player's tier, 1 when
        // it is the player's tier, 0 when it is below.
        if (stateTier < tier.id)
        {
            stateTier = 2;
        }
        else if (stateTier == tier.id)
        {
            stateTier = 1;
        }
        else
        {
            stateTier = 0;
        }

        // Runs before the switch and relies on current_tier_id having just been set.
        ShowSeasonChest();

        switch (stateTier)
        {
            case 0:
                FillSlider(tier);
                unlockInfoText.gameObject.SetActive(false);
                // Passed tiers show a full bar and "max / max" text.
                tierProgressText.text = tierSlider.maxValue.ToString() + " / " + tierSlider.maxValue.ToString();
                break;
            case 1:
                FillSlider(tier);
                unlockInfoText.gameObject.SetActive(false);
                // The current tier shows the player's elo against the tier's top points.
                tierProgressText.text = ac.elo.ToString() + " / " + tierSlider.maxValue.ToString();
                break;
            case 2:
                // Future tiers show the first-time reward button only while still locked. The
                // unlock text shows the fans needed, which is the previous tier's points plus one.
                if(locked)
                {
                    rewardGo[0].SetActive(true);
                }
                unlockInfoText.text = LocaleManager.getLiteral("_ui_unlock_tier_fans", "fans" ,LocaleManager.formatNumber((long)(lastTier.points + 1)));
                if (rewardGo[0])
                {
                    Button rewardBtn = rewardGo[0].GetComponent<Button>();
                    if (rewardBtn)
                    {
                        rewardBtn.onClick.AddListener(ShowFirstTimeRewards);
                    }
                }

                tierProgressText.gameObject.SetActive(false);
                tierSlider.gameObject.SetActive(false);
                lockGo.SetActive(true);
                // The lock material is applied to the tier badge only for tiers above the
                // player's.
                tierImage.material = material;
                break;
        }

    }

    /// <summary>
    /// Closes the season popup first so only one popup is open, then shows the first-time rewards
    /// for current_tier_id and starts the close timer. Each reward row appears with its x-amount
    /// only when its quantity is above zero.
    /// </summary>
    public void ShowFirstTimeRewards()
    {
        if(rewardGo[0])
        {
            HideSeasonRewards();
            popup_timer_active = true;
            popupinfo.SetActive(true);
            if (DAO.tiers_rewards.getByid(current_tier_id).ftr_mat_c_q > 0)
            {
                common_material.SetActive(true);
                common_amount.GetComponent<TextMeshProUGUI>().SetText("x" + DAO.tiers_rewards.getByid(current_tier_id).ftr_mat_c_q);
            }
            else
            {
                common_material.SetActive(false);
            }

            if (DAO.tiers_rewards.getByid(current_tier_id).ftr_mat_r_q > 0)
            {
                rare_material.SetActive(true);
                rare_amount.GetComponent<TextMeshProUGUI>().SetText("x" + DAO.tiers_rewards.getByid(current_tier_id).ftr_mat_r_q);
            }
            else
            {
                rare_material.SetActive(false);
            }

            if (DAO.tiers_rewards.getByid(current_tier_id).ftr_mat_e_q > 0)
            {
                epic_material.SetActive(true);
                epic_amount.GetComponent<TextMeshProUGUI>().SetText("x" + DAO.tiers_rewards.getByid(current_tier_id).ftr_mat_e_q);
            }
            else
            {
                epic_material.SetActive(false);
            }

            if (DAO.tiers_rewards.getByid(current_tier_id).ftr_hmoney > 0)
            {
                hard_coin.SetActive(true);
                hcoin_amount.GetComponent<TextMeshProUGUI>().SetText("x" + DAO.tiers_rewards.getByid(current_tier_id).ftr_hmoney);
            }
            else
            {
                hard_coin.SetActive(false);
            }
        }
    }

    public void ShowSeasonChest()
    {
        if (rewardGo[1])
        {
            // The season chest comes from the reward row one above current_tier_id; without that
            // row the chest button is hidden.
            int chest_type = 0;
            //TIER SEASON REWARD IS IN NEXT TIER REWARD
            Ctiers_rewards tier_reward = DAO.tiers_rewards.getBytier(current_tier_id + 1);
            if (tier_reward != null)
            {
                rewardGo[1].SetActive(true);
                Button rewardBtn = rewardGo[1].GetComponent<Button>();
                if (rewardBtn)
                {
                    rewardBtn.onClick.AddListener(ShowSeasonRewards);
                }
                int id_loot = tier_reward.chest_id;
                Debug.Log("id_loot: " + id_loot);
                chest_type = DAO.chest_loot.getByid(id_loot).chest_type;
                Debug.Log("Chest type: " + chest_type);
                // chest_type is 1-based into chestBoxImage, so type 2 picks element 1.
                chestImage.sprite = chestBoxImage[chest_type - 1];
                Debug.Log("sprite: " + chestBoxImage[chest_type - 1].name);
                Debug.Log("sprite2: " + chestImage.sprite.name);
            }
            else
            {
                Debug.Log("Tier reward null -> Tier 1?");
                rewardGo[1].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Closes the first-time popup, opens the season popup and starts its timer. It then shows
    /// total, rare and epic card counts from the chest loot, each row only when its value is above
    /// zero.
    /// </summary>
    public void ShowSeasonRewards()
    {
        if (rewardGo[1])
        {
            HideFirstTimeRewards();
            
            popup_season_timer_active = true;
            popupinfoSeason.SetActive(true);
            Ctiers_rewards tier_reward = DAO.tiers_rewards.getBytier(current_tier_id + 1);
            if (tier_reward != null)
            {
                int id_loot = tier_reward.chest_id;
                Debug.Log("id_loot seson reward: " + id_loot);
                Cchest_loot cl = DAO.chest_loot.getByid(id_loot);
                if (cl != null)
                {
                    if (cl.total_cards > 0)
                    {
                        total_card.SetActive(true);
                        total_card_amount.GetComponent<TextMeshProUGUI>().SetText("x" + cl.total_cards);
                    }
                    else
                    {
                        total_card.SetActive(false);
                    }

                    if (cl.rare_guaran > 0)
                    {
                        rare_card.SetActive(true);
                        rare_card_amount.GetComponent<TextMeshProUGUI>().SetText("x" + cl.rare_guaran);
                    }
                    else
                    {
                        rare_card.SetActive(false);
                    }

                    if (cl.epic_guaran > 0)
                    {
                        epic_card.SetActive(true);
                        epic_card_amount.GetComponent<TextMeshProUGUI>().SetText("x" + cl.epic_guaran);
                    }
                    else
                    {
                        epic_card.SetActive(false);
                    }

                }
                else
                {
                    Debug.LogError("Chest loot season reward NULL!!!");
                    rewardGo[1].SetActive(false);
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Each timer only counts down while its popup is open. Any left mouse press also closes
        // both popups, and the Hide methods do nothing unless their popup is active.
        if(popup_timer_active)
        {
            popup_timer -= Time.deltaTime;
        }

        if (popup_timer <= 0f || Input.GetMouseButtonDown(0))
        {
            HideFirstTimeRewards();
        }

        if (popup_season_timer_active)
        {
            popup_timer_season -= Time.deltaTime;
        }

        if (popup_timer_season <= 0f || Input.GetMouseButtonDown(0))
        {
            HideSeasonRewards();
        }
        
    }

    /// <summary>
    /// Stops and resets the timer to 3 seconds and turns off every reward row along with the popup,
    /// so the next open starts from hidden rows.
    /// </summary>
    public void HideFirstTimeRewards()
    {
        if (rewardGo[0] && popupinfo.activeSelf)
        {
            popup_timer_active = false;
            popup_timer = 3f;
            common_material.SetActive(false);
            rare_material.SetActive(false);
            epic_material.SetActive(false);
            hard_coin.SetActive(false);
            popupinfo.SetActive(false);
        }
    }

    public void HideSeasonRewards()
    {
        // Each field is null-checked before use, so a panel without season popup parts skips
        // hiding.
        if (rewardGo != null && rewardGo[1] != null && popupinfoSeason != null && popupinfoSeason.activeSelf)
        {
            popup_season_timer_active = false;
            popup_timer_season = 3f;
            if(total_card != null)
            {
                total_card.SetActive(false);
            }
            if (rare_card != null)
            {
                rare_card.SetActive(false);
            }

            if (epic_card != null)
            {
                epic_card.SetActive(false);
            }

            popupinfoSeason.SetActive(false);
        }
    }

    /// <summary>
    /// Points the reward lookups at the given scroller page index.
    /// </summary>
    public void RefreshTier(int curr_tier)
    {
        current_tier_id = curr_tier;
    }

    /// <summary>
    /// The bar runs from the previous tier's points plus one up to this tier's points, and from 0
    /// for tier 1. With a previous tier of 400 and this one at 800, the range is 401–800.
    /// </summary>
    private void FillSlider(Ctiers_list tier)
    {
        tierSlider.maxValue = tier.points;

        if (tier.id == 1)
        {
            tierSlider.minValue = 0;
        }
        else
        {
            Ctiers_list lastTier = DAO.tiers_list.getByid(tier.id - 1);
            tierSlider.minValue = 0;
            if (lastTier != null)
            {
                tierSlider.minValue = lastTier.points + 1;
            }
        }

        // An elo within range shows a blue bar at that value; an elo above it, say 900 against
        // 800, shows a green bar pinned full.
        if (DAO.accounts.userAccount.elo <= tierSlider.maxValue)
        {
            barSliderImage.sprite = barBlueSprite;
            tierSlider.value = DAO.accounts.userAccount.elo;
        }
        else
        {
            barSliderImage.sprite = barGreenSprite;
            tierSlider.value = tierSlider.maxValue;
        }
    }
}
