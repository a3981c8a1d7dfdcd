using TubiEnums;
using TMPro;
using UnityEngine;
using DB;
using UnityEngine.UI;

/// <summary>
/// Home building; the house number comes from the type's offset from Map_Local_house_01, starting at 1.
/// </summary>
public class UIMapHome : UIMapButton {

    private Ccharacters chars;


    public Image inquilin_portrait;

    public override void Fill()
    {
        base.Fill();
        // miramos si esta disponible la casa que realmente toca

        int id = (int)this.type-(int)MapBuildingType.Map_Local_house_01+1;

        Debug.Log("Casa "+id);
        chars = DAO.characters.getByhouse(id);
        if (chars == null)
        {
            // An empty house shows no portrait, and a click then creates a new character in it.
            inquilin_portrait.sprite = null;
        }
        else
        {
            inquilin_portrait.sprite = DAO.youtuber_list.GetCharacterPortrait(chars.youtubers_list_id, (TubiEnums.CharStage)chars.stage);
        }
    }

	public override void OnClickButton()
	{
        /// lanzar casa!
		if (chars!=null)
        {
            // no es el que esta, lanzamos eventi
            if(chars.id != DAO.characters.currentChar.id)
            {
                HouseController houseController = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));

                houseController.ChangeCharacter(chars, false);
            }else
            {
                 GameMode_Base.Get().Player.ManageEvent(new ClickedClosePlayerEvent());
            }

        }
        else
        {
            int id = (int)this.type - (int)MapBuildingType.Map_Local_house_01 + 1;
            Debug.Log("creando tubi en casa "+id);
            GameMode_Base.Get().Player.ManageEvent(new CreateTubiEvent(id));
        }
    }
}
