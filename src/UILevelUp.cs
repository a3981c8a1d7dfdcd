/*
 * Level-up screen. setCurrentLevel must run first; FillData then reads content unlocked at the
 * next level, dresses a preview character rendered into tubiImage, clears the dress new-item
 * markers and builds an inactive box for each qualifying reward. ShowData runs ShowRewards, which
 * waits 2 s, plays the evolution or level-up animation and waits for it to finish. It then fades
 * the preview and activates the boxes one at a time. After a final 3 s, end becomes true; only
 * then does click close the screen, and an earlier click just zeroes anim_duration, cutting the
 * running timed wait short.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TubiEnums;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UILevelUp : UIScreenBase
{
	[SerializeField]
	private TextMeshProUGUI currentLevelText;

	[SerializeField]
	private TextMeshProUGUI nexLevelText;

	/// <summary>
	/// Preview character, created once by FillData and kept until click destroys it.
	/// </summary>
	public GameObject tubi;

	[SerializeField]
	private GameObject TubiPrefab;

	[SerializeField]
	private RawImage tubiImage;

	[SerializeField]
	private GameObject rewardsGO;

	[SerializeField]
	private GameObject rewardsParent;

	private bool end;

	/// <summary>
	/// The level before the level-up. Every query in FillData uses currentlevel + 1, so
	/// currentlevel 4 shows 4 and 5 and lists items of level 5.
	/// </summary>
	private int currentlevel;

	private List<DB.Ccard_items> newcards;

	private List<DB.Cfood_items> newfood;

	private List<DB.Cmaterial_items> newmaterial;

	private List<DB.Cdeco_items> newdeco;

	private List<DB.Cdress_items> newdress;

	private List<DB.Cmap_list> newsites;

	private List<GameObject> ListRewards;

	public DB.Cyoutuber_list youtubi;

	public Dictionary<TubiEnums.DressFamily, DB.Cdress_items> dressitems;

	/// <summary>
	/// Countdown shared by the timed waits in ShowRewards; click zeroes it to skip the current
	/// wait.
	/// </summary>
	private float anim_duration;

	public override void FillData()
	{
		end = false;
		currentLevelText.text = currentlevel.ToString();
		nexLevelText.text = (currentlevel + 1).ToString();
		newcards = DB.DAO.card_items.getByLevelAndAvailable(currentlevel + 1, 1);
		newfood = DB.DAO.food_items.getByMinlevelAndAvailable(currentlevel + 1, 1);
		newmaterial = DB.DAO.material_items.getByLevelAndAvailable(currentlevel + 1, 1);
		newdeco = DB.DAO.deco_items.getByLevelAndAvailable(currentlevel + 1, 1);
		youtubi = DB.DAO.youtuber_list.getByid(DB.DAO.characters.currentChar.youtubers_list_id);
		newdress = DB.DAO.dress_items.getByLevelAndAvailable(currentlevel + 1, 1, youtubi.sex);
		newsites = DB.DAO.map_list.fillBylevel(currentlevel + 1);
		// The preview and its 512x1024 render texture are made only once; later FillData calls
		// just re-dress the existing preview.
		if (tubi == null)
		{
			tubi = UnityEngine.Object.Instantiate(TubiPrefab, new Vector3(20f, 20f, 0f), Quaternion.identity);
			tubiImage.texture = tubi.GetComponent<TubiOnCamera>().CreateRenderTexture(512, 1024);
		}
		tubiImage.canvasRenderer.SetAlpha(1f);
		List<DB.Cdress_items> dress_items = DB.DAO.dress_items.fillDefaultDress(youtubi.id);
		dressitems = new Dictionary<DressFamily, DB.Cdress_items>();
		// Each default dress item's dress_family string must name a DressFamily member or
		// Enum.Parse throws, and two items of the same family make Dictionary.Add throw.
		foreach (DB.Cdress_items item in dress_items)
		{
			dressitems.Add((TubiEnums.DressFamily)System.Enum.Parse(typeof(TubiEnums.DressFamily), item.dress_family), item);
		}
		tubi.GetComponent<TubiOnCamera>().CreateNewChar(youtubi, (TubiEnums.CharStage)DB.DAO.characters.currentChar.stage, (TubiEnums.CharComplexion)youtubi.base_body, dressitems);
		// New-item markers are reset here; fillList sets them again only when it builds a dress
		// box.
		DB.DAO.account_config.setConfigEntry(TubiEnums.accountConfigEntries.DressHasNewItems, string.Empty);
		GameMode_Base.Get().PlayerStatus.newItemsUnlocked.Clear();
		// Boxes from an earlier showing are destroyed; the null check skips any that are already
		// gone.
		if (ListRewards != null)
		{
			foreach (GameObject reward in ListRewards)
			{
				if (reward != null)
				{
					UnityEngine.Object.Destroy(reward);
				}
			}
		}
		ListRewards = new List<GameObject>();
		fillList(ListRewards);
	}

	/// <summary>
	/// Once end is true, closes UPGRADELEVEL if it is open and destroys the preview, then always
	/// sends goToIdlePlayerEvent.
	/// </summary>
	public void click()
	{
		anim_duration = 0f;
		Debug.Log("click");
		if (!end)
		{
			return;
		}
		if (GM.Get().IsScreenOpen(TubiEnums.GUIType.UPGRADELEVEL))
		{
			GM.Get().DisableGUI(TubiEnums.GUIType.UPGRADELEVEL);
			if (tubi != null)
			{
				UnityEngine.Object.Destroy(tubi);
			}
		}
		GameMode_Base.Get().Player.ManageEvent(new goToIdlePlayerEvent());
	}

	/// <summary>
	/// Boxes are created inactive and parented without keeping their world position. ShowRewards
	/// reveals them in this order: adoption, dress, food, card, soft coin, hard coin.
	/// </summary>
	public void fillList(List<GameObject> items)
	{
		Debug.Log("rellenando panel");
		// The adoption box appears only when the current character is the max character and some
		// house unlocks at the max character level.
		if (DB.DAO.characters.getMaxCharacter().id == DB.DAO.characters.currentChar.id && isHouseUnlockedInMaxCharLevel())
		{
			GameObject adoptionReward = UnityEngine.Object.Instantiate(rewardsGO, new Vector3(0f, 0f, 0f), Quaternion.identity);
			adoptionReward.GetComponent<UILevelUpRewardBox>().Init(LocaleManager.getLiteral("_new_tubi_adoption"), 0, TubiEnums.levelupbox.tubi);
			adoptionReward.SetActive(false);
			adoptionReward.transform.SetParent(rewardsParent.transform, false);
			items.Add(adoptionReward);
		}
		// The dress, food and card boxes each need a non-empty list and a current character level
		// at or above getMaxCharLevel.
		if (newdress.Count > 0 && DB.DAO.characters.currentChar.level >= DB.DAO.characters.getMaxCharLevel())
		{
			GameObject dressReward = UnityEngine.Object.Instantiate(rewardsGO, new Vector3(0f, 0f, 0f), Quaternion.identity);
			dressReward.GetComponent<UILevelUpRewardBox>().Init(LocaleManager.getLiteral("_new_dress_items") + ": " + newdress.Count, 0, TubiEnums.levelupbox.dress);
			dressReward.SetActive(false);
			dressReward.transform.SetParent(rewardsParent.transform, false);
			DB.DAO.account_config.setConfigEntry(TubiEnums.accountConfigEntries.DressHasNewItems, "1");
			foreach (DB.Cdress_items item in newdress)
			{
				if (item != null)
				{
					GameMode_PlayerStatusManager.newItemUnlocked newItemUnlocked = new GameMode_PlayerStatusManager.newItemUnlocked();
					newItemUnlocked.id = item.id;
					newItemUnlocked.family = item.dress_family;
					newItemUnlocked.quality = string.Empty;
					GameMode_Base.Get().PlayerStatus.newItemsUnlocked.Add(newItemUnlocked);
				}
			}
			items.Add(dressReward);
		}
		if (newfood.Count > 0 && DB.DAO.characters.currentChar.level >= DB.DAO.characters.getMaxCharLevel())
		{
			GameObject foodReward = UnityEngine.Object.Instantiate(rewardsGO, new Vector3(0f, 0f, 0f), Quaternion.identity);
			foodReward.GetComponent<UILevelUpRewardBox>().Init(LocaleManager.getLiteral("_new_food_items") + ": " + newfood.Count, 0, TubiEnums.levelupbox.food);
			foodReward.SetActive(false);
			foodReward.transform.SetParent(rewardsParent.transform, false);
			items.Add(foodReward);
		}
		if (newcards.Count > 0 && DB.DAO.characters.currentChar.level >= DB.DAO.characters.getMaxCharLevel())
		{
			GameObject cardReward = UnityEngine.Object.Instantiate(rewardsGO, new Vector3(0f, 0f, 0f), Quaternion.identity);
			cardReward.GetComponent<UILevelUpRewardBox>().Init(LocaleManager.getLiteral("_new_cards_items") + ": " + newcards.Count, 0, TubiEnums.levelupbox.card);
			cardReward.SetActive(false);
			cardReward.transform.SetParent(rewardsParent.transform, false);
			items.Add(cardReward);
		}
		// Coin rewards are keyed by the current character's level, not by currentlevel. No row
		// means no coin boxes, and each coin box needs an amount above 0.
		DB.Clevel_rewards bylevel = DB.DAO.level_rewards.getBylevel(DB.DAO.characters.currentChar.level);
		if (bylevel == null)
		{
			return;
		}
		if (bylevel.scoin > 0)
		{
			GameObject softReward = UnityEngine.Object.Instantiate(rewardsGO, new Vector3(0f, 0f, 0f), Quaternion.identity);
			softReward.GetComponent<UILevelUpRewardBox>().Init(string.Empty, bylevel.scoin, TubiEnums.levelupbox.soft);
			softReward.SetActive(false);
			softReward.transform.SetParent(rewardsParent.transform, false);
			items.Add(softReward);
		}
		if (bylevel.hcoin > 0)
		{
			GameObject hardReward = UnityEngine.Object.Instantiate(rewardsGO, new Vector3(0f, 0f, 0f), Quaternion.identity);
			hardReward.GetComponent<UILevelUpRewardBox>().Init(string.Empty, bylevel.hcoin, TubiEnums.levelupbox.hard);
			hardReward.SetActive(false);
			hardReward.transform.SetParent(rewardsParent.transform, false);
			items.Add(hardReward);
		}
	}

	public override void ShowData()
	{
		StartCoroutine("ShowRewards");
	}

	private IEnumerator ShowRewards()
	{
		yield return new WaitForSeconds(2f);
		// Level 1 plays no animation; the levels set in gb_evolve_2, 3 and 4 evolve, and all other
		// levels play the level-up animation.
		if (DB.DAO.characters.currentChar.level != 1)
		{
			if (DB.DAO.characters.currentChar.level == 1 || DB.DAO.characters.currentChar.level == DB.DAO.game_balance.gb_evolve_2.value || DB.DAO.characters.currentChar.level == DB.DAO.game_balance.gb_evolve_3.value || DB.DAO.characters.currentChar.level == DB.DAO.game_balance.gb_evolve_4.value)
			{
				GM.Get().GetGUI(TubiEnums.GUIType.UPGRADELEVEL).screen.GetComponent<UILevelUp>().tubi.GetComponent<TubiOnCamera>().StartEvolution();
			}
			else
			{
				GM.Get().GetGUI(TubiEnums.GUIType.UPGRADELEVEL).screen.GetComponent<UILevelUp>().tubi.GetComponent<TubiOnCamera>().ToLevelUp();
			}
		}
		// Waits while the animator is still in the named evolution or level-up state, then waits
		// out the length of whichever state follows.
		while (tubi.GetComponent<TubiOnCamera>().cosmetics_manager.customizer.animator.GetCurrentAnimatorStateInfo(0).IsName("Char_Evolution_IN") || tubi.GetComponent<TubiOnCamera>().cosmetics_manager.customizer.animator.GetCurrentAnimatorStateInfo(0).IsName("Char_LevelUP_01") || anim_duration > 0f)
		{
			yield return null;
		}
		anim_duration = tubi.GetComponent<TubiOnCamera>().cosmetics_manager.customizer.animator.GetCurrentAnimatorStateInfo(0).length;
		while (anim_duration > 0f)
		{
			anim_duration -= Time.deltaTime;
			yield return null;
		}
		// Reaching gb_evolve_2 adds 3 s before the fade.
		if (DB.DAO.characters.currentChar.level == DB.DAO.game_balance.gb_evolve_2.value)
		{
			yield return new WaitForSeconds(3f);
		}
		tubiImage.CrossFadeAlpha(0f, 0.5f, false);
		yield return new WaitForSeconds(0.5f);
		// Activating a box starts its sound and animation through its OnEnable, then 0.2 s passes
		// before the next one, so 4 boxes take about 0.8 s.
		for (int i = 0; i < ListRewards.Count; i++)
		{
			ListRewards[i].SetActive(true);
			anim_duration = 0.2f;
			while (anim_duration > 0f)
			{
				anim_duration -= Time.deltaTime;
				yield return null;
			}
		}
		anim_duration = 3f;
		while (anim_duration > 0f)
		{
			anim_duration -= Time.deltaTime;
			yield return null;
		}
		end = true;
	}

	public void setCurrentLevel(int level)
	{
		currentlevel = level;
	}

	/// <summary>
	/// True if any house's level equals the max character level; an empty house list gives false.
	/// </summary>
	public bool isHouseUnlockedInMaxCharLevel()
	{
		List<DB.Cmap_list> houses = DB.DAO.map_list.getHouses();
		foreach (DB.Cmap_list item in houses)
		{
			if (item.level == DB.DAO.characters.getMaxCharLevel())
			{
				return true;
			}
		}
		return false;
	}
}
