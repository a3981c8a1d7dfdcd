/*
 * Map screen that, when filled, initialises each building button, runs a first-time pass over the
 * random material spawn records, then has every material spawn point fill itself.
 * totalspawnedpoints is reset to zero before the points fill, because each point reads and
 * increments it through this screen to cap how many materials show at once.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using TubiEnums;
using DB;

public class UIMap : UIScreenBase
{
    [SerializeField]
    private UIMapButton[] buildingButtons;
    [SerializeField]
    private UIMapGrindMaterial[] spawnMaterialPoints;
    [SerializeField]
    private Button inventorybutton;

    public int totalspawnedpoints;
    public override void FillData()
    {
        foreach (var bulding in buildingButtons)
        {
            bulding.Init();
        }


        // comporbamos si esla primera vez
        firstInicialization();
        totalspawnedpoints = 0;
        foreach (UIMapGrindMaterial m in spawnMaterialPoints)
        {
            m.Fill(inventorybutton.transform);
        }
    }


    public override void ShowData()
    {


    }


    public void openInventory()
    {
        GameMode_Base.Get().DataManager.inventory.openInventory();
    }


    private void firstInicialization()
    {
        Debug.Log("Primera vez");   
        var nuevos = DAO.map_random_materials.fillBylast_time_open(0);
        var todos = DAO.map_random_materials.fill();

        // The counts only match while every record still has last_time_open 0. The loop then
        // schedules records from index 1 on at the server time plus a random whole count, between
        // the balance min and max inclusive, times 60.
        if (nuevos.Count == todos.Count)
        {           
            for (int i=1;i<todos.Count;i++)
            {
                
                Debug.Log("inicializamos");
                todos[i].last_time_open = GameMode_Base.Get().ActionManager.ServerInstance.GetTime()+ Random.Range(DAO.game_balance.gb_map_grindtime_min.value, DAO.game_balance.gb_map_grindtime_max.value+1) * 60;
            }


        }
       

    }

}
