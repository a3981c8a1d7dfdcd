/*
 * Shows one thought bubble above the player's head with an icon for a current need, but only once
 * the tutorial is complete. InstantiateBocadillo spawns the prefab at the position of the head
 * renderer, stores it in the static Instance and calls Init. Init picks the icon, sets the
 * matching player animation and starts a timer that fires the animator's "Out" trigger. The static
 * isInstantiated flag blocks further bubbles until Destroy clears it. Destroy also runs when a
 * ChangeHouseRoomEvent arrives while the bubble is enabled.
 */
using DB;
using System.Collections;
using TMPro;
using TypeSafe;
using UnityEngine;
using UnityEngine.UI;
using TubiEnums;

public class UIBocadilloIdea : MonoBehaviour
{
    public static bool isInstantiated = false;
    public Image bocadillo_image;
    [HeaderAttribute("Iconos")]
    public Sprite duchaSprite;
    public Sprite wcSprite;
    public Sprite cardSprite;
    public Sprite heartSprite;
    /// <summary>
    /// Static, so the chosen food outlives a single bubble. Repeated Hungry needs reuse the same
    /// random food icon, and any other need sets it back to null so the next Hungry picks a new
    /// one.
    /// </summary>
    static Sprite foodSprite = null;
    public Sprite sleepSprite;
    public float timeOut;
    private Animator anim;

    public static void InstantiateBocadillo(needIdeas needIdea)
    {
        // The flag stays set until Destroy runs, so any call made while a bubble exists does
        // nothing.
        if (!isInstantiated && (TutorialManager.GetCurrentTutorial() == TubiEnums.TutorialSteps.Complete))
        {
            Vector3 spawnHead = GameMode_Base.Get().Player.charCustom.getCustomPart(TubiEnums.CharPartType.Head).renderer.gameObject.transform.position;
            GameObject go = UnityEngine.Object.Instantiate((GameObject)TSResources.GUI.Tutorial.GUI_Bocadillo_Ideas, spawnHead, Quaternion.identity);
            Instance = go.GetComponent<UIBocadilloIdea>();
            Instance.Init(needIdea);
            isInstantiated = true;
        }
    }

    public Transform globoHijo;
    public static UIBocadilloIdea Instance;

    public void Init(needIdeas needIdea)
    {
        Sprite icon = null;
        switch (needIdea)
        {
            case needIdeas.Hungry:
                if (foodSprite == null)
                {
                    foodSprite = DB.DAO.food_items.GetFoodSprite(DB.DAO.food_items.getRandomFood());
                }
                icon = foodSprite;
                GameMode_Base.Get().Player.anim_manager.SetHungry();
                break;
            case needIdeas.Pee:
                foodSprite = null;
                icon = wcSprite;
                GameMode_Base.Get().Player.anim_manager.SetHasPee();
                break;
            case needIdeas.Dirty:
                foodSprite = null;
                icon = duchaSprite;
                GameMode_Base.Get().Player.anim_manager.SetIsDirty();
                break;
            case needIdeas.Sad:
                foodSprite = null;
                // Random.Range with ints excludes the upper bound, so this yields 0 or 1 and each
                // icon has an even chance.
                if (Random.Range(0, 2) == 0)
                {
                    icon = heartSprite;
                }
                else
                {
                    icon = cardSprite;
                }
                GameMode_Base.Get().Player.anim_manager.SetSad();
                break;
            case needIdeas.ReallySad:
                foodSprite = null;
                if (Random.Range(0, 2) == 0)
                {
                    icon = heartSprite;
                }
                else
                {
                    icon = cardSprite;
                }
                GameMode_Base.Get().Player.anim_manager.SetReallySad();
                break;
            case needIdeas.Asleep:
                foodSprite = null;
                icon = sleepSprite;
                GameMode_Base.Get().Player.anim_manager.SetSleep();
                break;
        }
        // Cached here because DelayAnimDestroy reads it only after timeOut seconds have passed.
        anim = this.gameObject.GetComponent<Animator>();
        bocadillo_image.sprite = icon;
        StartCoroutine(DelayAnimDestroy());
    }

    void OnEnable()
    {
        // Subscribed only while enabled, so a room change destroys the bubble and resets both
        // statics.
        GameMode_EventManager.AddListener<ChangeHouseRoomEvent>(DestroyThis);
    }

    void OnDisable()
    {
        GameMode_EventManager.RemoveListener<ChangeHouseRoomEvent>(DestroyThis);
    }

    public void Destroy()
    {
        isInstantiated = false;
        Instance = null;
        Destroy(this.gameObject);
    }

    public void DestroyThis(ChangeHouseRoomEvent ev)
    {
        Destroy();
    }

    IEnumerator DelayAnimDestroy()
    {
        yield return new WaitForSeconds(timeOut);
        anim.SetTrigger("Out");
    }
}
