/*
 * Material pick-up point on the map, backed by the map_random_materials record picked by
 * id_material_spawner. Fill shows the material only when the record's last_time_open has passed on
 * the server clock and fewer than three points on the map screen already show one. A record with
 * material_id 0 gets a random material rolled for the highest character level, and that material
 * is stored on the record. A click rechecks the timer and material, rolls an amount and, if the
 * inventory has room, grindItem animates the pick-up, tells the server, credits the inventory and
 * reschedules the record.
 */
using DB;
using System.Collections;
using System.Collections.Generic;
using TubiEnums;
using UnityEngine;
using UnityEngine.UI;

public class UIMapGrindMaterial : MonoBehaviour {
    public int id_material_spawner;
    public Image img_material;
    private Cmap_random_materials mats;
    private Cmaterial_items mat_item;
    private Transform inventorytransform;
    /// <summary>
    /// Parent position taken before the rise tween so MoveComplete can put the parent back.
    /// </summary>
    private Vector3 padre_start_pos;
    static UIAlertText.OnButtonPressed alertCallback;
    public void Fill(Transform _inventorytransform)
    {
        inventorytransform = _inventorytransform;
        mats = DAO.map_random_materials.getByid(id_material_spawner);
        if (mats != null)
        {
            // comprobamos si esta activo en el tiempo actual o no
            if ((mats.last_time_open < GameMode_Base.Get().ActionManager.ServerInstance.GetTime()) && (GM.Get().GetGUI(TubiEnums.GUIType.MAP).screen.GetComponent<UIMap>().totalspawnedpoints<3))
            {
                // Reaching here needs an expired timer and fewer than three points already shown,
                // counted in the map screen's totalspawnedpoints that UIMap resets before filling;
                // e.g. the fourth ready point in one fill stays hidden.
                mat_item = null;
                if (mats.material_id == 0)
                {
                    // Material Random
                    int maxlevel = DAO.characters.getMaxCharLevel();
                    mat_item = DAO.material_items.getRandomMaterial(maxlevel, false, true);
                    if (mat_item!=null)
                    {
                        // Storing the rolled id keeps the same material across fills and lets
                        // OnClickButton check that the shown material is still the record's one.
                        mats.material_id = mat_item.id;
                    }
                }
                else
                {
                    // ya hay rellenado el material
                    mat_item = DAO.material_items.getByid(mats.material_id);
                }
                if (mat_item != null)
                {
                    img_material.sprite = DAO.material_items.GetMaterialSprite(mat_item);
                    img_material.color = new Color(1, 1, 1, 1);
                    img_material.gameObject.SetActive(true);
                    // Only a point that actually shows a material counts toward the limit of
                    // three.
                    GM.Get().GetGUI(TubiEnums.GUIType.MAP).screen.GetComponent<UIMap>().totalspawnedpoints++;
                }
                else
                {
                    img_material.gameObject.SetActive(false);
                }
            }
            else
            {
                img_material.gameObject.SetActive(false);
            }
        }else
        {
            img_material.gameObject.SetActive(false);
        }
    }


    public void OnClickButton()
    {
        if (mats != null)
            if ((mats.last_time_open < GameMode_Base.Get().ActionManager.ServerInstance.GetTime())&&(mat_item!=null)&& (mat_item.id== mats.material_id))
            {

                // sacamos cuantos materiales obtendra
                int amount =  Random.Range(1, DAO.game_balance.gb_map_quantity.value+1);
                // amount lies between 1 and gb_map_quantity inclusive, because Random.Range's int
                // upper bound is exclusive; e.g. a value of 3 gives 1, 2 or 3. Without room for
                // that amount nothing is granted and the alert offers to open the inventory.
                if (GameMode_Base.Get().DataManager.inventory.HasAvailableSlots(mat_item.id,Itemtype.MATERIAL,amount))
                {
                // funcion para coger mats!
                grindItem(amount);
                }
                else
                {
                    GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_alert_title_atention"), LocaleManager.getLiteral("_ui_alert_desc_not_enough_inventory"), LocaleManager.getLiteral("_ui_action_add_inventory_space"),true,(bool ok) =>
                    {
                        if (ok)
                        {
                            GameMode_Base.Get().DataManager.inventory.openInventory();
                        }
                    });
                }
            }
    }


    public void grindItem(int amount)
    {
        SoundManager.playSound("Collect_Material");
        // Lanzamos animacion
        GameObject padre = img_material.gameObject.transform.parent.gameObject;
        padre_start_pos = padre.transform.position;
        // The parent's Animator is disabled so it doesn't override the tweened position;
        // MoveComplete turns it back on after restoring the start position.
        padre.GetComponent<Animator>().enabled = false;
        StartCoroutine(FadeImage(img_material,true));
        // A one-second rise of 2 units runs alongside the fade, and MoveComplete hides the image
        // when the move ends.
        LeanTween.move(padre, new Vector3(padre.transform.position.x, padre.transform.position.y + 2f, padre.transform.position.z), 1).setEase(LeanTweenType.easeInQuad).setOnComplete(MoveComplete);



        ServerGrindItem atmp = new ServerGrindItem();
        atmp.acc = (int)TubiEnums.ServerRequests.GrindItem;
        atmp.description = "MapPoint";
        atmp.amount = amount;
        atmp.itemid = mat_item.id;
        atmp.type = TubiEnums.assignedLoot.material;
        atmp.character_id = DAO.characters.currentChar.id;
        // > Achievements
        GameMode_Base.Get().ActionManager.SendToServerAsync(atmp);

        // The request is sent asynchronously, and the inventory is credited locally right after
        // without waiting for a reply.
        GameMode_Base.Get().DataManager.inventory.AddMaterialOrMoney(mat_item.id, amount);

        // The next opening is the server time plus a random whole count between the balance min
        // and max inclusive, times 60; material_id goes back to 0 so the next Fill rolls a new
        // material.
        mats.last_time_open = GameMode_Base.Get().ActionManager.ServerInstance.GetTime() + Random.Range(DAO.game_balance.gb_map_grindtime_min.value, DAO.game_balance.gb_map_grindtime_max.value + 1) * 60;
        mats.material_id = 0;

    }

    public void MoveComplete()
    {
        img_material.gameObject.SetActive(false);
        GameObject padre = img_material.gameObject.transform.parent.gameObject;
        padre.transform.position = padre_start_pos;
        padre.GetComponent<Animator>().enabled = true;
    }




    /// <summary>
    /// Alpha moves by each frame's deltaTime, so the fade lasts about one second at any frame rate;
    /// only the color changes and the image stays in place.
    /// </summary>
    IEnumerator FadeImage(Image img, bool fadeAway)
    {
        // fade from opaque to transparent
        if (fadeAway)
        {
            // loop over 1 second backwards
            for (float i = 1; i >= 0; i -= Time.deltaTime)
            {
                // set color with i as alpha
                img.color = new Color(1, 1, 1, i);
                yield return null;
            }
        }
        // fade from transparent to opaque
        else
        {
            // loop over 1 second
            for (float i = 0; i <= 1; i += Time.deltaTime)
            {
                // set color with i as alpha
                img.color = new Color(1, 1, 1, i);
                yield return null;
            }
        }
    }
}
