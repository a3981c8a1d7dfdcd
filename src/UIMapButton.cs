/*
 * Base map building button. Init shows the button only when the map list marks its building active
 * and the account's record for it is unlocked, and creates that record on first sight. A record
 * not yet marked SEEN goes through UnlockAnimation, which marks it seen and then shows and fills
 * the button the same way. Fill wires the click to the virtual OnClickButton, which subclasses
 * override.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using TubiEnums;
using DB;

public class UIMapButton : MonoBehaviour
{
	[Header("Button Info")]
	[SerializeField]
	public TextMeshProUGUI nameText;
	[SerializeField]
	public Button thisButton;

	[SerializeField]
	public MapBuildingType type;

	public void Init()
	{
		if (DAO.map_list.isBuildingActive(type))
		{

			var map_building_data = DAO.account_map.getByid((int)type);
			if (map_building_data == null)
            {
                map_building_data = DAO.account_map.addNewBuilding(type);
            }
            Debug.Log((int)type + " "+map_building_data.unlocked +" "+ map_building_data.viewed);
            if (map_building_data.unlocked == 1)
			{

				if (map_building_data.viewed == (int)TubiEnums.BuildingMapStateEnum.SEEN)
                {
                    this.gameObject.SetActive(true);
                    Fill();  
				}
				else
				{
					UnlockAnimation(map_building_data);
				}

			}
			else
			{
				this.gameObject.SetActive(false);
			}
		}
		else
		{
			this.gameObject.SetActive(false);
		}
    }



    public virtual void Fill()
    {
        if (thisButton == null)
        {
            // With no Button assigned in the inspector, one on the same object is used; with
            // neither, no listener is added.
            thisButton = this.GetComponent<Button>();
        }

        // Fill keeps a single OnClickButton listener on the button, even when Init is called
        // more than once on the same button.
        if (thisButton != null)
        {
            thisButton.onClick.RemoveListener(OnClickButton);
            thisButton.onClick.AddListener(OnClickButton);
        }
    }


    public virtual void OnClickButton()
    {
    }

    private void UnlockAnimation(Caccount_map map_building_data)
    {
        // cambiar en la cuenta lo del viewd

        map_building_data.viewed = (int)TubiEnums.BuildingMapStateEnum.SEEN;
        this.gameObject.SetActive(true);
        Fill();

        Debug.LogError("falta hacer animacion");
    }
}
