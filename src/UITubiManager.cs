/*
 * Builds a management screen with two sections: a grid of the player's characters followed by
 * empty house slots, or paged evolution cards holding three characters per page. FillData picks
 * the section from currentSection, which ChangeSection sets just before it refills. Each fill
 * hides the other panel and destroys the previous children before it instantiates new prefabs, so
 * repeated fills do not stack. Empty slots receive this instance so that a completed purchase can
 * call FillDataTubis again. Visit is reached from the character cards and the info screen through
 * the GUI manager.
 */
using System.Collections.Generic;
using System.Linq;
using DB;
using UnityEngine;
using UnityEngine.UI;

public class UITubiManager : UIScreenBase
{
    [Header("Filters Panel")]
    [SerializeField]
    private Button tubiButton;
    [SerializeField]
    private Button evolutionButton;
    [SerializeField]
    private Transform tubisPanel;
    [SerializeField]
    private Transform evolutionsPanel;
    [Header("Parent Tubis Panel")]
    [SerializeField]
    private Transform parentTubisTrans;

    /// <summary>
    /// Total number of slots in the grid: empty slots are added from the character count up to this
    /// value, and none are added once there are six or more characters.
    /// </summary>
    private const int TUBI_HOUSES = 6;
    public GameObject[] paginationItems;
    public Transform parentEvolutionPages;

    /// <summary>
    /// Any value other than 1 falls through to the evolutions section.
    /// </summary>
    private int currentSection = 1; //1 tubis 2 evolutions

    public override void FillData()
    {
        if (currentSection == 1)
            FillDataTubis();
        else
            FillDataEvolutions();
    }
    private void FillDataEvolutions()
    {
        tubisPanel.gameObject.SetActive(false);
        evolutionsPanel.gameObject.SetActive(true);
        parentEvolutionPages.RemoveAllChildren();

        List<Ccharacters> characters = DAO.characters.fill();

        // Ceiling division by three. For example, 7 characters give 2 full pages plus a remainder
        // of 1, so 3 pages.
        int num_pages = characters.Count / 3;
        if (characters.Count % 3 > 0) num_pages++;

        // Only the first num_pages dots are switched on. Pages beyond paginationItems.Length get
        // no dot of their own.
        for (int i = 0; i < paginationItems.Length; i++)
            paginationItems[i].SetActive(i < num_pages);
        
        for (int i = 0; i < num_pages; i++)
        {
            int posChar = i * 3;
            GameObject o = Instantiate(TSResources.GUI.TubiManager.GUI_TubiManager_EvolutionPage.Load());
            o.transform.SetParent(parentEvolutionPages, false);
            // The last page may be partly filled, and its missing positions are passed as null,
            // which InitPage skips. With 7 characters, page 2 starts at position 6 and gets
            // character 6, null, null.
            o.GetComponent<UITubiManagerEvolutionPage>().InitPage(characters.Count > posChar ? characters[posChar] : null,
            characters.Count > posChar + 1 ? characters[posChar + 1] : null,
            characters.Count > posChar + 2 ? characters[posChar + 2] : null);
        }
    }

    public void FillDataTubis()
    {
        tubisPanel.gameObject.SetActive(true);
        evolutionsPanel.gameObject.SetActive(false);
        parentTubisTrans.RemoveAllChildren();


        // Counts the boxes created so far. After the first loop it equals characters.Count, and
        // each empty slot receives it as the running total before it is incremented.
        int casa = 0;
        List<Ccharacters> characters = DAO.characters.fill();
        for (int i = 0; i < characters.Count; i++)
        {
            GameObject tubiBox = Instantiate(TSResources.GUI.TubiManager.GUI_TubiManager_TubiBox.Load());
            tubiBox.transform.SetParent(parentTubisTrans, false);
            tubiBox.GetComponent<UITubiManagerTubiBox>().Init(characters[i]);
            casa++;
        }
        bool canBuy = true;
        int houses = 1;

        // The stored house count is raised to at least the number of characters and is forced to 1
        // when that is zero, so houses is never below 1.
        DAO.accounts.userAccount.tubi_house = Mathf.Max(DAO.accounts.userAccount.tubi_house, characters.Count);
        if (DAO.accounts.userAccount.tubi_house > 0)
        {
            houses = DAO.accounts.userAccount.tubi_house;
        }
        else
        {
            DAO.accounts.userAccount.tubi_house = 1;
        }

        for (int i = characters.Count; i < TUBI_HOUSES; i++)
        {
            GameObject tubiBox2 = Instantiate(TSResources.GUI.TubiManager.GUI_TubiManager_TubiBox_Empty.Load());
            tubiBox2.transform.SetParent(parentTubisTrans, false);

            tubiBox2.GetComponent<UITubiManagerTubiBoxEmpty>().Init(i, canBuy, casa, this);

            // canBuy is passed to a slot before this check runs. Every empty slot whose index is
            // at most houses is therefore offered for sale. With 2 characters and houses 4, slots
            // 2, 3 and 4 get true and slot 5 gets false.
            if (houses <= casa)
                canBuy = false;
            casa++;
        }
    }

    public override void ShowData()
    {

    }

    public void ChangeSection(int sec)
    {
        currentSection = sec;
        FillData();
    }

    public void Visit(Ccharacters character)
    {
        // The screen closes only when the chosen character is already the current one.
        // ChangeCharacter is called in both cases.
        if (character.id == DB.DAO.characters.currentChar.id)
        {
            CloseScreen();
        }

        HouseController hc = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));
        hc.ChangeCharacter(character, false);
    }

    public void OnSelectionChange()
    {
        SoundManager.playSound("chest_reward_flip");
    }
}
