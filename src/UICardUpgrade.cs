/*
 * Shows the level-up screen for one card. setCardId loads the card, the account's copy of it and
 * its stats at the current level. FillData then fills in the name, cost, art, quality frame and up
 * to three stat boxes that compare the previous level with the new one. The close button starts
 * disabled, and the other public methods each play one step of the reveal: stat gains, draining
 * the card counter, switching to the next requirement and sounds. Closing plays an exit animation,
 * waits half a second, then hides the HUD and restores the main music.
 */
using UnityEngine;
using System.Collections;
using TMPro;
using UnityEngine.UI;
using TubiEnums;
using System;

public class UICardUpgrade : UIScreenBase
{
	public TextMeshProUGUI nameText;
	public TextMeshProUGUI numCardsText;
	public Slider numCardsSlider;
	public Image cardImage;
	public Image cardFrameImage;
	public TextMeshProUGUI manaText;
	public UICardUpgradeBox[] infoCardBox;
	public Button closeScreenButton;
	public GameObject arrowGo;

	public Sprite commonQualitySprite;
	public Sprite rareQualitySprite;
	public Sprite epicQualitySprite;
	public Sprite legendaryQualitySprite;
    public Sprite tubiQualitySprite;

    public Sprite healthIcon;
	public Sprite attackIcon;

    /// <summary>
    /// ci, cc and cib are set only by setCardId, and FillData dereferences them, so setCardId must
    /// run before FillData.
    /// </summary>
    private int cardid;
    private DB.Ccard_items ci;
    private DB.Caccount_cards cc;
    private DB.Ccard_item_bylevel cib;
    /// <summary>
    /// cpOld holds the copies required for the level just reached and cp the requirement for the
    /// next one; FillData loads both and the slider methods read them.
    /// </summary>
    private DB.Ccard_progress cp, cpOld;

	public override void FillData()
	{
        SoundManager.setCurrentMusic("level_up", null);

        // Stays disabled until ActiveCloseButton is called, so the screen cannot be closed before
        // then.
        this.closeScreenButton.interactable = false;
        nameText.text = LocaleManager.getLiteral (ci._key);
        manaText.text = cib.elixir_cost.ToString() ;
        cardImage.sprite = DB.DAO.card_items.GetSprite(ci);


        // Enum.Parse throws if the stored quality string is not a cardquality name. When ci.tubi
        // is nonzero, the tubi frame replaces the quality frame. A quality outside the four cases
        // leaves the frame sprite unchanged.
        TubiEnums.cardquality cq = (TubiEnums.cardquality)Enum.Parse(typeof(TubiEnums.cardquality), ci.quality);

        if (ci.tubi == 0)
        {
            switch (cq)
            {
                case TubiEnums.cardquality.common:
                    cardFrameImage.sprite = commonQualitySprite;
                    break;
                case TubiEnums.cardquality.rare:
                    cardFrameImage.sprite = rareQualitySprite;
                    break;
                case TubiEnums.cardquality.epic:
                    cardFrameImage.sprite = epicQualitySprite;
                    break;
                case TubiEnums.cardquality.legendary:
                    cardFrameImage.sprite = legendaryQualitySprite;
                    break;
            }
        }
        else
        {
            cardFrameImage.sprite = tubiQualitySprite;
        }


        // Stats at cc.level - 1 give the before values. Each box gets the old value and the gain:
        // old health 100 and new 120 give Init(..., 100, 20), shown as 100 with +20.
        DB.Ccard_item_bylevel beforeItemByLevel = DB.DAO.card_item_bylevel.getBycard_idAndLevel(ci.id, cc.level - 1);

        // A stat that is zero at the new level hides its box. Index 0 is health, 1 is attack and 2
        // is the special skill.
        if (cib.health != 0)
		{
			infoCardBox[0].Init (LocaleManager.getLiteral("_ui_nivel_vida"), healthIcon, beforeItemByLevel.health, (float)cib.health - (float)(beforeItemByLevel.health));
		}
		else
		{
			infoCardBox[0].gameObject.SetActive(false);	
		}

		if (cib.attack != 0)
		{
			infoCardBox[1].Init (LocaleManager.getLiteral("_ui_nivel_ataque"), attackIcon, beforeItemByLevel.attack, (float)cib.attack - (float)(beforeItemByLevel.attack));	
		}
		else
		{
			infoCardBox[1].gameObject.SetActive(false);	
		}

        // The skill box also needs a non-empty skill_type, which names the icon loaded from
        // Resources under SkillIcons.
        if (ci.skill_type != string.Empty && cib.action != 0)
        {
            infoCardBox[2].Init(LocaleManager.getLiteral("_ui_nivel_habilidad_especial"), Resources.Load<Sprite>("SkillIcons/" + ci.skill_type), beforeItemByLevel.action, (float)cib.action - (float)(beforeItemByLevel.action));
        }
        else
        {
            infoCardBox[2].gameObject.SetActive(false);
        }
		
		// Clearing listeners first keeps repeated FillData calls from stacking several close
		// handlers.
		this.closeScreenButton.onClick.RemoveAllListeners ();
		this.closeScreenButton.onClick.AddListener (delegate {
            this.CloseScreen();
		});

        this.cpOld = DB.DAO.card_progress.getBylevelAndQuality(this.cc.level - 1, this.ci.quality);
        this.cp = DB.DAO.card_progress.getBylevelAndQuality(this.cc.level, this.ci.quality);

        // The counter starts full, showing the old requirement over itself (for example 50/50), so
        // AnimSlider can drain it.
        this.numCardsText.text = (cpOld.amount).ToString() + "/" +(cpOld.amount).ToString();
        this.numCardsSlider.maxValue = cpOld.amount;
        this.numCardsSlider.value = cpOld.amount;
    }

    public override void ShowData()
	{

    }


    public override void CloseScreen()
    {
        StartCoroutine(DelayCLose());
    }

    /// <summary>
    /// The 0.5 second wait lets the exit animation play before the screen closes and the HUD is
    /// disabled.
    /// </summary>
    IEnumerator DelayCLose()
    {
        this.gameObject.GetComponent<Animator>().Play("AC_CardUpgradeOut");

        yield return new WaitForSeconds(0.5f);

        GM.Get().DisableGUI(TubiEnums.GUIType.HUD);
        base.CloseScreen(false);
        SoundManager.setCurrentMusic("main_theme", null);
    }

    public void setCardId(int id)
    {
        this.cardid = id;
		this.ci = DB.DAO.card_items.getByid(this.cardid);
        this.cc = DB.DAO.account_cards.getBycard_id(this.cardid);
        this.cib = DB.DAO.card_item_bylevel.getBycard_idAndLevel(this.ci.id, this.cc.level);
	}

	public void AddEarnedAnim(int i)
	{
		infoCardBox[i].AnimEarned();
	}

	public void ActiveCloseButton()
	{
		this.closeScreenButton.interactable = true;
	}

    public void AnimSlider()
    {
         arrowGo.SetActive(false);
        SoundManager.playSound("Collect_XP", 0f);
        // Drains the bar from cpOld.amount to 0 over one second while the denominator stays at the
        // old requirement, so 50/50 falls to 0/50.
        LeanTween.value(this.gameObject, (float)cpOld.amount, (float)0, 1f).setOnUpdate((float value) =>
        {
            numCardsText.text = LocaleManager.formatNumber(value, 0) + "/" + LocaleManager.formatNumber((long)cpOld.amount);
            numCardsSlider.value = value; 

        }); 

    }

    public void ChangeRequireNextLevel()
    {
        // Switches the denominator to the next level's requirement from cp and leaves the bar
        // empty.
        numCardsText.text = "0/" + LocaleManager.formatNumber((long)cp.amount);
        numCardsSlider.value = 0;
    }

    public void SoundEffectCard()
    {
        SoundManager.playSound("chest_reward_legendary", 0f);
    }
    public void SoundEffectClose()
    {
        SoundManager.playSound("Chest_open", 0f);

    }
}
