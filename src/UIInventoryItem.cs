/*
 * Drives one slot of the inventory grid, which is locked, empty or holding an item. Init sets that
 * state and wires the slot's buttons. Clicking a filled slot fills the shared info panel and makes
 * this slot the inventory screen's one selected item; the delete button there sells the item and
 * empties the slot. Clicking a locked slot opens the unlock panel with three material entries for
 * the next slot.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIInventoryItem : MonoBehaviour
{
    [Header("Item Info")]
    [SerializeField]
    private GameObject unlockBoxGO;
    [SerializeField]
    private GameObject lockedBoxGO;
    [Space(10)]
    [SerializeField]
    private Image itemImage;
    [SerializeField]
    private Image quantityImage;
    public Image selectedImage;
    [Space(10)]
    [SerializeField]
    private TextMeshProUGUI countText;
    [Space(10)]
    [SerializeField]
    private Button unlockButton;
    [SerializeField]
    private Button lockedButton;
    private int amount;

    public void Init(
        ItemInventory item,
        bool locked,
        bool firsttoUnlock,
        GameObject panel,
        UIInventoryUnlockItem[] unlockitems,
        GameObject infoPanelGO,
        TextMeshProUGUI nameText,
        TextMeshProUGUI descriptionText,
        Button deleteButton, TextMeshProUGUI priceText, Image ItemImage, TextMeshProUGUI itemCount, int index)
    {
        // Every slot starts unhighlighted; OnClickUnLocked turns the highlight on for the clicked
        // one.
        selectedImage.gameObject.SetActive(false);

        if (locked)
        {
            LockSlot(firsttoUnlock);

            lockedButton.onClick.AddListener(() =>
            {
                OnClickLocked(panel, unlockitems);
            });
        }
        else
        {
            unlockButton.onClick.AddListener(() =>
            {
                OnClickUnLocked(item, infoPanelGO, nameText, descriptionText, deleteButton, priceText, ItemImage, itemCount);
            });

            // amount is stored before FullSlot reads it, so a stack of two or more shows its
            // quantity badge.
            countText.text = item.amount.ToString();
            itemImage.sprite = item.getSprite();
            amount = item.amount;
            FullSlot();
        }

        // Both locked and unlocked slots get the locked button renamed by position, e.g. index 4
        // gives LockedButton_4.
        lockedButton.name = "LockedButton_" + index;
    }

    public void Init(
        bool locked,
        bool firsttoUnlock,
        GameObject panel,
        UIInventoryUnlockItem[] unlockitems,
        GameObject infoPanelGO,
        TextMeshProUGUI nameText,
        TextMeshProUGUI descriptionText,
        Button deleteButton, int index)
    {
        selectedImage.gameObject.SetActive(false);

        if (locked)
        {
            LockSlot(firsttoUnlock);

            lockedButton.onClick.AddListener(() =>
            {
                OnClickLocked(panel, unlockitems);
            });
        }
        else
        {
            // An unlocked slot without an item shows the open box with no sprite, count or badge,
            // and its button cannot be clicked.
            EmptySlot();
        }

        lockedButton.name = "LockedButton_" + index;
    }

    public void OnClickUnLocked(
        ItemInventory item,
        GameObject infoPanelGO,
        TextMeshProUGUI nameText,
        TextMeshProUGUI descriptionText,
        Button deleteButton,
        TextMeshProUGUI priceText,
        Image ItemImage,
        TextMeshProUGUI itemCount)
    {
        infoPanelGO.SetActive(true);

        UIInventory IUI = (UIInventory)GM.Get().GetGUI(TubiEnums.GUIType.INVENTORY).screen;
        // Clears the highlight of the previously selected slot before taking over selectedItem, so
        // only one slot in the screen stays highlighted.
        if (IUI.selectedItem != null)
        {
            IUI.selectedItem.selectedImage.gameObject.SetActive(false);
        }
        IUI.selectedItem = this;
        selectedImage.gameObject.SetActive(true);

        ItemImage.sprite = item.getSprite();
        itemCount.text = item.amount.ToString();
        nameText.text = LocaleManager.getLiteral(item.key);
        descriptionText.text = LocaleManager.getLiteral("_info" + item.key);
        // The price shown is for the whole stack, computed from the item's current amount.
        priceText.text = item.getPrice(item.amount).ToString();
        deleteButton.gameObject.SetActive(true);
        // The delete button is shared by all slots, so old listeners are dropped first and only
        // the most recently clicked item can be deleted.
        deleteButton.onClick.RemoveAllListeners();
        deleteButton.onClick.AddListener(() =>
        {
            OnClickDelete(item, infoPanelGO, nameText, descriptionText, deleteButton);
        });
    }

    public void OnClickDelete(ItemInventory item, GameObject infoPanelGO, TextMeshProUGUI nameText, TextMeshProUGUI descriptionText, Button deleteButton)
    {
        item.sellItem();
        // After the sale the slot is emptied and its click listener removed, so the empty slot no
        // longer opens the info panel.
        EmptySlot();

        unlockButton.onClick.RemoveAllListeners();
        deleteButton.onClick.RemoveAllListeners();
        descriptionText.text = string.Empty;

        infoPanelGO.SetActive(false);

        UIInventory IUI = (UIInventory)GM.Get().GetGUI(TubiEnums.GUIType.INVENTORY).screen;
        // Counts items after the sale, so selling the last item shows the empty-inventory text and
        // anything left hides it.
        int numitems = GameMode_Base.Get().DataManager.inventory.items.Count;

        if (IUI.infoEmptyText)
        {
            if (numitems == 0)
            {
                IUI.infoEmptyText.SetActive(true);
            }
            else
            {
                IUI.infoEmptyText.SetActive(false);
            }
        }
    }

    public void OnClickLocked(GameObject panel, UIInventoryUnlockItem[] unlockitems)
    {
        int index = DB.DAO.account_progress.getByid("ap_inventory_slots").value;
        int userequipselected = DB.DAO.game_balance.getByid("gb_inventory_init").value;

        // Example: values 12 and 10 give slot 3, the inventory_upgrade id that each unlock entry
        // reads.
        int slot = (index - userequipselected) + 1;

        panel.SetActive(true);

        // Entries 0, 1 and 2 show materials 1, 2 and 3 of that upgrade, so the array needs at
        // least three entries.
        unlockitems[0].Init(slot, 1);
        unlockitems[1].Init(slot, 2);
        unlockitems[2].Init(slot, 3);
    }

    public Button GetUnlockedButton()
    {
        return unlockButton;
    }

    public Button GetLockedButton()
    {
        return lockedButton;
    }

    public GameObject GetUnlockedBox()
    {
        return unlockBoxGO;
    }

    public GameObject GetLocketBox()
    {
        return lockedBoxGO;
    }

    /// <summary>
    /// Swaps the Image reference the slot uses, not the sprite shown inside it.
    /// </summary>
    public void setImage(Image i)
    {
        itemImage = i;
    }

    public TextMeshProUGUI GetText()
    {
        return countText;
    }

    public void EmptySlot()
    {
        unlockButton.interactable = false;
        lockedBoxGO.SetActive(false);
        unlockBoxGO.SetActive(true);
        countText.enabled = false;
        quantityImage.gameObject.SetActive(false);
        itemImage.gameObject.SetActive(false);
        selectedImage.gameObject.SetActive(false);
    }

    public void FullSlot()
    {
        unlockButton.interactable = true;
        lockedBoxGO.SetActive(false);
        unlockBoxGO.SetActive(true);
        countText.enabled = true;
        // The badge is switched on for a stack above one, e.g. amount 3; for amount 1 this method
        // leaves it as it was.
        if (amount > 1)
        {
            quantityImage.gameObject.SetActive(true);
        }
    }

    public void LockSlot(bool first)
    {
        // The lock button is clickable only when first is true; other locked slots show the lock
        // but ignore clicks.
        lockedButton.interactable = first;
        unlockBoxGO.SetActive(false);
        lockedBoxGO.SetActive(true);
        countText.enabled = false;
    }

}
