/*
 * Lets the player pick a bot difficulty before a match, or take the keep option instead. init must
 * be called first: it stores the card game controller, sets the default to Medium, wires both
 * buttons, and shows the fan rewards for the player's elo tier. Toggle changes update the selected
 * difficulty, and either button hands the choice to the controller and closes this screen.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using DB;

public class UITubiBot : UIScreenBase 
{
    #region Atributes
    public TextMeshProUGUI easyFansText;
    public TextMeshProUGUI normalFansText;
    public TextMeshProUGUI hardFansText;
    public Button keepButton;
    public Button playButton;
    public Toggle EasyBox;
    public Toggle MediumBox;
    public Toggle HardBox;


    private CardGameController cgc;
    TubiEnums.BotDificutlty difficulty;

    #endregion

    #region Metodos

    public override void FillData()
    {

    }
    public override void ShowData()
    {

    }
    /// <summary>
    /// Removing listeners before adding them keeps repeated init calls from stacking handlers. The
    /// play lambda reads the difficulty field when clicked, so later toggle changes still apply.
    /// </summary>
    public void init(CardGameController _cgc)
    {
        cgc = _cgc;
        difficulty = TubiEnums.BotDificutlty.Medium;
        MediumBox.isOn = true;

        playButton.onClick.RemoveAllListeners();
        playButton.onClick.AddListener(() => { play(difficulty); });
        keepButton.onClick.RemoveAllListeners();
        keepButton.onClick.AddListener(() => { keep(); });

        // Tier data is looked up from the account's current elo, and its easy, normal and hard
        // values fill the three fan labels.
        var tier_data = DAO.accounts.getTierData(DAO.accounts.userAccount.elo);

        easyFansText.text = tier_data.easy.ToString();
        normalFansText.text = tier_data.normal.ToString();
        hardFansText.text = tier_data.hard.ToString();

    }

    void play(TubiEnums.BotDificutlty dif)
    {
        cgc.searchBot(dif);

        GM.Get().DisableGUI(TubiEnums.GUIType.TUBIBOT);
    }

    void keep()
    {
        cgc.searchKeep();

        GM.Get().DisableGUI(TubiEnums.GUIType.TUBIBOT);
    }

    /// <summary>
    /// Derives the difficulty from the toggle states checked in the order Easy, Medium, Hard. If
    /// several are on, the last one checked, Hard, wins.
    /// </summary>
    public void changeValue(bool enable)
    {
        if (EasyBox.isOn)
        {
            Debug.Log("Easy BOT");
            difficulty = TubiEnums.BotDificutlty.Easy;
        }
        if (MediumBox.isOn)
        {
            Debug.Log("med BOT");
            difficulty = TubiEnums.BotDificutlty.Medium;
        }
        if (HardBox.isOn)
        {
            Debug.Log("hard BOT");
            difficulty = TubiEnums.BotDificutlty.Hard;
        }
    }
    #endregion
}
