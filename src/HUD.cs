/*
 * Shows the player's rank rating and two coin balances read from the account record, and animates
 * changes to those balances. FillData seeds the displayed values and registers handlers for the
 * hard and soft change events. Each handler may play a sound, then tweens the shown number from
 * its current displayed value toward the account value, or between amounts carried by the event,
 * and fires an animator check on every tween step. softCoinFloat and hardCoinFloat hold the
 * displayed values that FillData, the tweens and the trigger checks all share. The handlers are
 * removed in CloseScreen and again in OnDestroy.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class HUD : UIScreenBase
{
    #region PrivateVars
    //Player info
    [Header("Player info")]
    [SerializeField]
    private Animator softAnim = null;
    [SerializeField]
    private Animator hardAnim = null;

    [Space(10)]
    [SerializeField]
    private Button eloButton = null;
    [SerializeField]
    private TextMeshProUGUI eloText = null;
    [SerializeField]
    private Image eloImage = null;
    [Space(10)]
    [SerializeField]
    private Button softCoinButton = null;
    [SerializeField]
    private Button hardCoinButton = null;
    [SerializeField]
    private TextMeshProUGUI softCoinText = null;
    [SerializeField]
    private TextMeshProUGUI hardCoinText = null;

    /// <summary>
    /// Rank icons in tier order: tier 1 uses element 0, and GetEloImage clamps any tier into the
    /// array's range.
    /// </summary>
    [SerializeField]
    private Sprite[] rankSprite = null;

    /// <summary>
    /// Duration in seconds passed to every LeanTween balance tween.
    /// </summary>
    [SerializeField]
    float speed = 0f;

    #endregion

    #region PrivateVars

    /// <summary>
    /// Balances as currently shown, which can lag the account values while a tween runs. Tweens
    /// start from these, and the sound and trigger checks compare their rounded values with the
    /// account.
    /// </summary>
    float softCoinFloat = 0;
    float hardCoinFloat = 0;

    #endregion

    #region MonobehaviourFunctions

    public override void FillData()
    {
        if (DB.DAO.accounts.userAccount != null)
        {
            softCoinFloat = DB.DAO.accounts.userAccount.money;
            hardCoinFloat = DB.DAO.accounts.userAccount.hmoney;

            bool isHelpStart = false;
            // A single character at stage 1 counts as the start of the help flow. The texts then
            // show 0, but the floats above still hold the real balances, so the next real tween
            // starts from the actual amount rather than from 0.
            if (DB.DAO.characters.fill().Count == 1
                && DB.DAO.characters.currentChar != null
                && DB.DAO.characters.currentChar.stage == 1)
            {
                isHelpStart = true;
            }

            eloText.text = LocaleManager.formatNumberShort(DB.DAO.accounts.userAccount.elo, 0);
            // Update refreshes only the rating text each frame; the rank sprite is chosen here,
            // once per FillData.
            eloImage.sprite = GetEloImage(DB.DAO.accounts.userAccount.elo);
            if (isHelpStart)
            {
                softCoinText.text = LocaleManager.formatNumberShort(0F, 0);
                hardCoinText.text = LocaleManager.formatNumberShort(0F, 0);
            }
            else
            {
                softCoinText.text = LocaleManager.formatNumberShort(softCoinFloat, 0);
                hardCoinText.text = LocaleManager.formatNumberShort(hardCoinFloat, 0);
            }
        }

        // The rating button is hidden while CheckTutorial returns 0 and shown for any other
        // result.
        var istutorialsmall = (TutorialCardGameController.CheckTutorial() == 0);
        if (istutorialsmall)
        {
            eloButton.gameObject.SetActive(false);
        }
        else
        {
            eloButton.gameObject.SetActive(true);
        }

        // These are registered on every FillData and removed in CloseScreen and OnDestroy, so the
        // add and remove pairs must stay matched.
        GameMode_EventManager.AddListener<ChangeHardValueEvent>(TweenHardValue);
        GameMode_EventManager.AddListener<ChangeSoftValueEvent>(TweenSoftValue);
    }

    public override void ShowData()
    {
    }

    public override void CloseScreen()
    {
        GameMode_EventManager.RemoveListener<ChangeHardValueEvent>(TweenHardValue);
        GameMode_EventManager.RemoveListener<ChangeSoftValueEvent>(TweenSoftValue);
        base.CloseScreen();
    }

    private void OnDestroy()
    {
        // Repeats the removal so that a HUD destroyed without going through CloseScreen leaves no
        // handler bound to it.
        GameMode_EventManager.RemoveListener<ChangeHardValueEvent>(TweenHardValue);
        GameMode_EventManager.RemoveListener<ChangeSoftValueEvent>(TweenSoftValue);
    }

    void Update()
    {
        // Polls the account rating every frame so the text follows changes without an event; the
        // balances change only through the tween handlers.
        if (DB.DAO.accounts.userAccount != null)
        {
            eloText.text = LocaleManager.formatNumberShort(DB.DAO.accounts.userAccount.elo, 0);
        }
    }

    public void OnSoftCoinButton()
    {
        // Each of the three guards silently ignores the tap: the character is at stage 1, a
        // tutorial section is on screen, or the main tutorial is not at Complete.
        if (DB.DAO.characters.currentChar.stage == 1)
        {
            return;
        }
        if (TutorialSectionsManager.showingTutorial)
        {
            return;
        }
        if (TutorialManager.GetCurrentTutorial() != TubiEnums.TutorialSteps.Complete)
        {
            return;
        }

        // Outside the store state, this goes through the loading transition to open the store on
        // the soft tab. If the store is already open, a refresh event switches its tab instead.
        if (GameMode_Base.Get().Player.getCurrentStateName() != StateStore.Name)
        {
            GameMode_Base.Get().Player.ManageEventLoading(new ShowStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Soft));
        }
        else
        {
            GameMode_EventManager.TriggerEvent(new RefreshStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Soft));
        }
    }

    public void OnHardCoinButton()
    {
        if (DB.DAO.characters.currentChar.stage == 1)
        {
            return;
        }
        if (TutorialSectionsManager.showingTutorial)
        {
            return;
        }
        if (TutorialManager.GetCurrentTutorial() != TubiEnums.TutorialSteps.Complete)
        {
            return;
        }
        // Same flow as OnSoftCoinButton, but it targets the hard tab.
        if (GameMode_Base.Get().Player.getCurrentStateName() != StateStore.Name)
        {
            GameMode_Base.Get().Player.ManageEventLoading(new ShowStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Hard));
        }
        else
        {
            GameMode_EventManager.TriggerEvent(new RefreshStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Hard));
        }
    }

    public void OnEloButton()
    {
        if (DB.DAO.characters.currentChar.stage == 1)
        {
            return;
        }
        if (TutorialSectionsManager.showingTutorial)
        {
            return;
        }
        if (TutorialManager.GetCurrentTutorial() != TubiEnums.TutorialSteps.Complete)
        {
            return;
        }
        // Opens the rank view with ManageEvent, not ManageEventLoading as the coin buttons do.
        GameMode_Base.Get().Player.ManageEvent(new ShowEloRankEvent());
    }


    #endregion

    void AnimSoftCoin()
    {
        // Runs before the tween step stores its new value, so it compares the previous step's
        // rounded shown amount with the account. It fires "Perdiendo" when the shown amount is
        // lower, fires "Ganando" when it is higher, and fires nothing once they are equal.
        if (Mathf.Round(softCoinFloat) < DB.DAO.accounts.userAccount.money)
        {
            softAnim.SetTrigger("Perdiendo");
        }
        else if (Mathf.Round(softCoinFloat) > DB.DAO.accounts.userAccount.money)
        {
            softAnim.SetTrigger("Ganando");
        }
    }

    /// <summary>
    /// Hard-currency counterpart of AnimSoftCoin, using the same trigger rule against hmoney.
    /// </summary>
    void AnimHardCoin()
    {
        if (Mathf.Round(hardCoinFloat) < DB.DAO.accounts.userAccount.hmoney)
        {
            hardAnim.SetTrigger("Perdiendo");
        }
        else if (Mathf.Round(hardCoinFloat) > DB.DAO.accounts.userAccount.hmoney)
        {
            hardAnim.SetTrigger("Ganando");
        }
    }

    void TweenHardValue(ChangeHardValueEvent e)
    {
        Debug.Log("Modificando Hard!");
        // A sound plays only when the event asks for one and the chest loot screen is closed, and
        // it is chosen before the tween starts. Shown 40 with account 55 plays Spend_HCoin, shown
        // 55 with account 40 plays Collect_HCoin, and equal values play nothing.
        if (!GM.Get().IsScreenOpen(TubiEnums.GUIType.CHESTLOOT))
        {
            if (Mathf.Round(hardCoinFloat) < DB.DAO.accounts.userAccount.hmoney && e.playSound)
            {
                SoundManager.playSound("Spend_HCoin", 0f);
            }
            else if (Mathf.Round(hardCoinFloat) > DB.DAO.accounts.userAccount.hmoney && e.playSound)
            {
                SoundManager.playSound("Collect_HCoin", 0f);
            }
        }
        // With fake money, the tween runs between the event's two amounts and ignores the account.
        // hardCoinFloat still ends at the fake end value, so a later real tween starts from there.
        if (e.isFakeMoney)
        {

            LeanTween.value(gameObject, e.fakeAmoutStart, e.fakeAmoutEnd, speed).setOnUpdate((float value) =>
            {
                AnimHardCoin();
                hardCoinFloat = value;
                hardCoinText.text = LocaleManager.formatNumberShort(Mathf.Round(value), 0);
            });
        }
        else
        {
            // Each step stores the raw float in hardCoinFloat but displays it rounded, so the text
            // shows only whole numbers while the field keeps the fraction.
            LeanTween.value(gameObject, hardCoinFloat, DB.DAO.accounts.userAccount.hmoney, speed).setOnUpdate((float value) =>
            {
                AnimHardCoin();
                hardCoinFloat = value;
                hardCoinText.text = LocaleManager.formatNumberShort(Mathf.Round(value), 0);
            });
        }
    }

    /// <summary>
    /// Mirrors TweenHardValue for the soft balance, with Spend_SCoin and Collect_SCoin as the
    /// sounds.
    /// </summary>
    void TweenSoftValue(ChangeSoftValueEvent e)
    {

        Debug.Log("Modificando Soft! origen:" + softCoinFloat + " destino:" + DB.DAO.accounts.userAccount.money);

        if (!GM.Get().IsScreenOpen(TubiEnums.GUIType.CHESTLOOT))
        {
            if (Mathf.Round(softCoinFloat) < DB.DAO.accounts.userAccount.money && e.playSound)
            {
                SoundManager.playSound("Spend_SCoin", 0f);
            }
            else if (Mathf.Round(softCoinFloat) > DB.DAO.accounts.userAccount.money && e.playSound)
            {
                SoundManager.playSound("Collect_SCoin", 0f);
            }
        }
        if (e.isFakeMoney)
        {
            LeanTween.value(gameObject, e.fakeAmoutStart, e.fakeAmoutEnd, speed).setOnUpdate((float value) =>
            {
                AnimSoftCoin();
                softCoinFloat = value;
                softCoinText.text = LocaleManager.formatNumberShort(Mathf.Round(value), 0);
            });
        }
        else
        {
            LeanTween.value(gameObject, softCoinFloat, DB.DAO.accounts.userAccount.money, speed).setOnUpdate((float value) =>
            {
                AnimSoftCoin();
                softCoinFloat = value;
                softCoinText.text = LocaleManager.formatNumberShort(Mathf.Round(value), 0);
            });
        }
    }


    public Sprite GetEloImage(int elo)
    {
        // The account maps the rating to a tier, and Clamp then keeps the tier between 1 and the
        // sprite count. With 5 sprites, tier 0 gives element 0 and tier 8 gives element 4.
        int tier = DB.DAO.accounts.getTier(elo);
        tier = Mathf.Clamp(tier, 1, rankSprite.Length);

        return rankSprite[tier - 1];
    }
}
