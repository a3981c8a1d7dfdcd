/*
 * Places decoration prefabs on the scene's DecorationAnchor objects and keeps the current
 * character's equipped decorations in sync with DAO records and the server. Init registers a
 * single instance and listens for EquipItemEvent. It then restores any missing default items
 * through CheckDefaultDecos and places every equipped decoration. Equip first clears whatever
 * shares the item's deco family, then marks the new item equipped, sends an equip request, and
 * fills every free anchor of that family. SetFriendsDeco clears all anchors and fills them from
 * another player's item ids, an optional gift chest, and defaults for any gaps.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using DB;

public class Module_Decorations : ModuleBase
{
    /// <summary>
    /// Filled once from the scene during Init. Every placement treats an anchor whose transform has
    /// no children as free.
    /// </summary>
    private List<DecorationAnchor> decorationAnchors;
    private bool _DecoChangeActive = false;
    public static Module_Decorations Instance = null;
    public bool DecoChangeActive => _DecoChangeActive;
    public override IEnumerator Init()
    {
        // Any later instance destroys its own object and stops, so only the first one registers as
        // Instance and adds the listener.
        if (Instance != null)
        {
            Destroy(gameObject);
            yield break;
        }

        Instance = this;
        GameMode_EventManager.AddListener<EquipItemEvent>(EquipItem);
      
       

        decorationAnchors=new List<DecorationAnchor>();
        // Anchors must be collected before placement, because all placement searches only this
        // list.
        FillDecorationAncors();
        yield return null;
        yield return PlaceAllDecorations();
    }
    IEnumerator PlaceAllDecorations()
    {
        // With no current character, nothing is placed.
        if (DAO.characters.currentChar != null)
        {
            int id_char = DAO.characters.currentChar.id;
            // Runs before the equipped list is read. Placement only fills anchors with no
            // children, so anchors already filled by an Equip during this check are skipped later.
            CheckDefaultDecos();
            List<Ccharacter_deco> decos = DAO.character_deco.fillDecoEquiped(id_char);
            for (int i = 0; i < decos.Count; i++)
            {
                if (decos[i] == null) continue;
                PlaceDecoration(decos[i]);
                // Places one decoration per frame.
                yield return null;
            }
        }

    }
    IEnumerator PlaceFriendDeco(List<int> deco_items, int chest_id)
    {
        
        foreach (var deco in deco_items)
        {
            PlaceFriendDecoration(DAO.deco_items.getByid(deco));
            yield return null;
        }
        // A chest_id of 0 means no gift chest. Otherwise one randomly chosen visit_chest anchor
        // gets the gift prop, so the scene needs at least one such anchor.
        if (chest_id != 0) 
        {
            var chest_anchors = decorationAnchors.FindAll(da => da.anchorType == TubiEnums.DecoFamily.visit_chest);
            DecorationAnchor chest_anchor = chest_anchors[Random.Range(0, chest_anchors.Count)];
            GameObject chest = Object.Instantiate(Resources.Load<GameObject>("Deco_Present/Prop_visithouse_gift"));
            // Null is passed because the gift is not an owned decoration record.
            chest_anchor.AtachDirect(null, chest.transform);
        }
        // Anchors still empty after the friend's items, apart from chest anchors, get the default
        // item of their family from fillBydefault_deco(1).
        var empty_anchors = decorationAnchors.FindAll(da => da.transform.childCount == 0);
        foreach (var empty_anchor in empty_anchors)
        {
            
            if (empty_anchor.anchorType != TubiEnums.DecoFamily.visit_chest)
            {
                List<Cdeco_items> deco_def = DAO.deco_items.fillBydefault_deco(1);
                Cdeco_items def_deco = deco_def.Find(deco => deco.deco_family == empty_anchor.anchorType.ToString());
                // If no default matches the anchor's family, def_deco is null, and
                // PlaceFriendDecoration logs an error and returns.
                PlaceFriendDecoration(def_deco);
            }
            
        }

        // The loading screen is hidden only after all friend items, the chest and the defaults are
        // placed.
        Loading.Hide();
        Debug.Log("END DECORATING");

    }

    public void PlaceFriendDecoration(Cdeco_items deco_item)
    {

            if (deco_item == null)
            {
                Debug.LogError("Module_Decorations PlaceDecoration -> Decoration def not found");
                return;
            }


            Debug.Log("decoration to place: " + deco_item.name);

            string anchorname = string.Empty;

            // Each free anchor of the family gets its own instance from GetDecorationObject.
            // Example: three free anchors give three copies.
            List<DecorationAnchor> anchors = decorationAnchors.FindAll(da => da.anchorType.ToString() == deco_item.deco_family && da.transform.childCount == 0);
            if (anchors != null && anchors.Count > 0)
            {
                foreach (DecorationAnchor anchor in anchors)
                {
                    GameObject prefab = GetDecorationObject(deco_item);
                    if (prefab != null)
                    {
                        if (prefab.GetComponent<RoomBehavior>() != null)
                        {
                            // A prefab with RoomBehavior is told which room its anchor belongs to.
                            prefab.GetComponent<RoomBehavior>().SetRoom(anchor.room);
                        }
                        anchor.AtachDirect(null, prefab.transform);
                        anchorname = anchor.name;
                    }
                }
            }
            else
            {
                Debug.LogError("Trying to position decoration " + deco_item.id + " at all anchors but no free anchor was found! ");
            }
        
    }

    void CheckDefaultDecos()
    {
        List<Cdeco_items> deco_def = DAO.deco_items.fillBydefault_deco(1);
        bool performance_changes = false;
        // Each default item missing from the character's records is recreated, saved, reported to
        // the server as a purchase, and equipped if its slot is empty.
        for (int i = 0; i < deco_def.Count; i++)
        {
            //comprobar que la decoración que era por defecto existe en la lista de decos del personaje actual. En caso contrario hay que insertarla y equiparla.
            if (DAO.character_deco.getByitem_idAndChar_id(deco_def[i].id, DAO.characters.currentChar.id) == null)
            {
                Debug.LogError("DECO ERROR, decoracion default no encontrada: restauramos los decos default");
                //creamos el objeto.
                Ccharacter_deco deco_char = new Ccharacter_deco();
                // Arrival and purchase time both come from the server clock.
                deco_char.arrivalTime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
                deco_char.item_id = deco_def[i].id;
                deco_char.purchaseTime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
                deco_char.character_id = DAO.characters.currentChar.id;
                deco_char.mat1 = 1;
                deco_char.mat2 = 1;
                deco_char.mat3 = 1;
                // Enum.Parse throws unless room_type and deco_family exactly match enum member
                // names.
                TubiEnums.RoomType roomenum= (TubiEnums.RoomType)System.Enum.Parse(typeof(TubiEnums.RoomType), deco_def[i].room_type);
                TubiEnums.DecoFamily decofamilyenum=(TubiEnums.DecoFamily)System.Enum.Parse(typeof(TubiEnums.DecoFamily),  deco_def[i].deco_family);
                // The restored default is marked equipped only when nothing of that room and
                // family is equipped. Otherwise it is saved unequipped.
                if (DAO.character_deco.getDecoEquiped(DAO.characters.currentChar.id, roomenum, decofamilyenum) == null)
                {
                    deco_char.equiped = 1;
                    Debug.Log("marcamos como equipado el item: " + deco_char.item_id);
                }
                else
                {
                    deco_char.equiped = 0;
                }
                DAO.character_deco.save(deco_char);
                //comunicación con el server
                ServerBuyItem buyItem = new ServerBuyItem();
                buyItem.acc = (int)TubiEnums.ServerRequests.BuyItem;
                buyItem.amount = 1;
                buyItem.itemid = deco_def[i].id;
                buyItem.money = deco_def[i].money;
                buyItem.character_id = DAO.characters.currentChar.id;
                buyItem.type = TubiEnums.Itemtype.DECO;
                // Sent asynchronously, so the loop does not wait for the server reply.
                GameMode_Base.Get().ActionManager.SendToServerAsync(buyItem);
                if (deco_char.equiped == 1)
                {
                    // Passing -1 makes Equip find and clear the family's current item itself.
                    Equip(deco_def[i], false, -1);

                }
            }
            else
            {
                TubiEnums.RoomType roomenum = (TubiEnums.RoomType)System.Enum.Parse(typeof(TubiEnums.RoomType), deco_def[i].room_type);
                TubiEnums.DecoFamily decofamilyenum = (TubiEnums.DecoFamily)System.Enum.Parse(typeof(TubiEnums.DecoFamily), deco_def[i].deco_family);
                // A default item that is already owned is still equipped when its family slot is
                // empty.
                if (DAO.character_deco.getDecoEquiped(DAO.characters.currentChar.id, roomenum, decofamilyenum) == null)
                {
                    Debug.LogError("marcamos como equipado el item " + deco_def[i].id);
                    Equip(deco_def[i], false, -1);

                }
            }
        }
    }

    private void EquipItem(EquipItemEvent e)
    {
        Debug.Log("Se ha cumplido el evento de equipar");
        // Events for any character other than the current one are ignored.
        if (e.charid == DAO.characters.currentChar.id)
        {
            ModuleBase tmpmodule = GameMode_Base.Get().GetModule(typeof(HouseController));
            Debug.Log("evento item a equipar: name " + e.item.name + " id " + e.item.id);
            Equip(e.item, false, -1);
        }

    }

    public void Equip(Cdeco_items item, bool preview, int unequipitemid)
    {
        Debug.Log("Equip!: unequipitemid " + unequipitemid);
        
        // A negative id means the caller has not unequipped anything. UnEquip returns the
        // displaced item's id, or -1 if none was displaced.
        if (unequipitemid < 0)
        {
            Debug.Log("entrando");
            unequipitemid = UnEquip(item, preview);
        }
        Debug.Log("unequipid: " + unequipitemid);
        Ccharacter_deco deco = DAO.character_deco.fillDecoByItemId(DAO.characters.currentChar.id, item.id);
        // Preview skips the record change and the server request but still places the decoration
        // below, so a preview shows without being saved.
        if ((!preview) && (deco != null))
        {
            Debug.Log("equipando:" + deco.item_id + " en modo preview a :" + preview);
            deco.equiped = 1;
            
            // Equipping a bedroom_toy clears the player's piggy reference.
            if (item.deco_family == TubiEnums.DecoFamily.bedroom_toy.ToString()) 
            {
                GameMode_Base.Get().PlayerStatus.piggy = null;
            }

            //comunicación con el server
            ServerEquipItem equipItem = new ServerEquipItem();
            equipItem.acc = (int)TubiEnums.ServerRequests.Equip;
            equipItem.unequipitem = unequipitemid;
            equipItem.equipitem = item.id;
            equipItem.characterid = DAO.characters.currentChar.id;
            equipItem.type = TubiEnums.Itemtype.DECO;
            GameMode_Base.Get().ActionManager.SendToServerAsync(equipItem);
            // When the room design screen is open, it hides the upgrade time for this family.
            if (GM.Get().IsScreenOpen(TubiEnums.GUIType.ROOMDESIGN))
            {
                GM.Get().GetGUI(TubiEnums.GUIType.ROOMDESIGN).screen.GetComponent<UIRoomDesign>().HideItemEquipUpgradeTime(item.deco_family);
            }
        }
        // Placement happens in both preview and normal mode whenever an owned record exists.
        if (deco != null)
        {
            PlaceDecoration(deco);
        }
        else { Debug.LogWarning("OwnDeco Equip NULL"); }
    }

    public int UnEquip(Cdeco_items item, bool preview)
    {
        // Scans every equipped record whose item shares the new item's deco family.
        List<Ccharacter_deco> decos = DAO.character_deco.fillDecoEquiped(DAO.characters.currentChar.id);
        int unequipitemid = -1;
        for (int i = 0; i < decos.Count; i++)
        {
            if(DAO.deco_items.getByid(decos[i].item_id)!=null)
            if (DAO.deco_items.getByid(decos[i].item_id).deco_family == item.deco_family)
            {
                    Debug.Log("preview: " + preview);
                // Outside preview the record is marked unequipped and its id kept. With several
                // matches, the last one's id is returned.
                if (!preview)
                {
                        Debug.Log("desequipando: " + decos[i].item_id);
                    unequipitemid = decos[i].item_id;
                    decos[i].equiped = 0;
                    
                }
                 // The family's anchors are emptied even in preview, so the previewed item has
                 // free anchors.
                 EmptyDecorationAllAnchors(DAO.deco_items.getByid(decos[i].item_id));
            }
        }
        return unequipitemid;
    }

    private void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
        GameMode_EventManager.RemoveListener<EquipItemEvent>(EquipItem);
    }
    private void FillDecorationAncors()
    {
        DecorationAnchor[] tmpAnchors = FindObjectsOfType<DecorationAnchor>();
        decorationAnchors.AddRange(tmpAnchors);
    }

    public void EmptyDecorationAllAnchors(Cdeco_items item)
    {
        // Only anchors of this family that hold something are cleared.
        List<DecorationAnchor> anchors = decorationAnchors.FindAll(da => da.anchorType.ToString() == item.deco_family && da.transform.childCount != 0);
        if (anchors != null)
        {
            foreach (DecorationAnchor anchor in anchors)
            {
                anchor.ClearChildren();
                
            }
        }
        else
        {
            Debug.LogError("Trying to position empty " + item.deco_family + " at all anchors but no anchor was found! ");
        }
    }

    public void PlaceNewDecoration(int decoId) {
        Ccharacter_deco anAdded = DAO.character_deco.getByid(decoId);
        PlaceDecoration(anAdded);
    }
    public void PlaceDecoration(Ccharacter_deco ownDeco)
    {
        Cdeco_items decorationDef = DAO.deco_items.getByid(ownDeco.item_id);

        if (decorationDef == null)
        {
            Debug.LogError("Module_Decorations PlaceDecoration -> Decoration def not found " + ownDeco.id);
            return;
        }
            
        
         Debug.Log("decoration to place: " + decorationDef.name);

        PlaceDecorationAllAnchorsAnchor(decorationDef, ownDeco);
    }
    
    private void PlaceDecorationRandomAnchor(Cdeco_items decorationDef, Ccharacter_deco ownDeco)
    {
        string anchorname = string.Empty;

        // Uses the first free anchor of the family in list order, not a random one.
        DecorationAnchor anchor = decorationAnchors.Find(da => da.anchorType.ToString() == decorationDef.deco_family && da.transform.childCount==0);
        if (anchor != null)
        {
            GameObject prefab = GetDecorationObject(decorationDef);
            if (prefab != null)
            {
                anchor.AtachDirect(ownDeco, prefab.transform);
                anchorname = anchor.name;

            }
        }
        else
        {
            Debug.LogError("Trying to position decoration " + decorationDef.id + " at random anchor but no free anchor was found! ");
        }
    }
    private void PlaceDecorationAllAnchorsAnchor(Cdeco_items decorationDef, Ccharacter_deco ownDeco)
    {
        string anchorname = string.Empty;
        List<DecorationAnchor> anchors = decorationAnchors.FindAll(da => da.anchorType.ToString() == decorationDef.deco_family && da.transform.childCount == 0);
        if (anchors != null && anchors.Count > 0)
        {
            foreach (DecorationAnchor anchor in anchors)
            {
                GameObject prefab = GetDecorationObject(decorationDef);
                if (prefab != null)
                {
                    if (prefab.GetComponent<RoomBehavior>() != null)
                    {
                        prefab.GetComponent<RoomBehavior>().SetRoom(anchor.room);
                    }
                    anchor.AtachDirect(ownDeco, prefab.transform);
                    anchorname = anchor.name;
                }
            }
        }
        else
        {
            Debug.LogError("Trying to position decoration " + decorationDef.id + " at all anchors but no free anchor was found! ");
        }
    }

    public GameObject GetDecorationObject(Cdeco_items decorationDef)
    {
        // Builds a Resources path. Example: room_type "Bedroom" and name "Lamp" give
        // "Deco_Bedroom/Prop_Lamp".
        StringBuilder path = new StringBuilder("Deco_").Append(decorationDef.room_type).Append("/Prop_").Append(decorationDef.name);
      
        GameObject prefab = Resources.Load<GameObject>(path.ToString());
        
        if (prefab != null)
        {
            var tmpItem=prefab.CheckAndSpawn<Transform>(decorationDef.name);

            // A bedroom_toy that carries GamePropPiggyBank gets its cosmetics updated from this
            // definition.
            if (decorationDef.deco_family == TubiEnums.DecoFamily.bedroom_toy.ToString()) 
            {
                GamePropPiggyBank piggybnak = tmpItem.GetComponent<GamePropPiggyBank>();
            
                if (piggybnak != null) 
                {
                    piggybnak.UpdateCosmetics(decorationDef, false);
                }
            }
           
            return tmpItem.gameObject;

        }
        else
        {
            Debug.LogError("Prefab not found " + decorationDef.id+" "+path);
        }
        return null;
    }

    public void PlaceNewObjects(TubiEnums.RoomType room)
    {
        // Each new item for the room goes through the normal Equip path, which replaces whatever
        // currently holds its family.
        List<Ccharacter_deco> anAdded = DAO.character_deco.getNewItems(DAO.characters.currentChar.id, room);
        for (int i = 0; i < anAdded.Count; i++)
        {
            Debug.Log("Place new item: "+DAO.deco_items.getByid(anAdded[i].item_id).name);
            Equip(DAO.deco_items.getByid(anAdded[i].item_id), false, -1);
        }
    }

    public void EmptyDecorationAllAnchorsRestart()
    {
        // Clears every anchor whatever its family, so all anchors are free again.
        foreach (DecorationAnchor anchor in decorationAnchors)
        {
            anchor.ClearChildren();
        }
        
        
    }

    public void Restart()
    {
        EmptyDecorationAllAnchorsRestart();
        // Re-placement needs the anchors emptied first, because placement only fills childless
        // anchors.
        StartCoroutine(PlaceAllDecorations());
    }

    public void SetFriendsDeco(List<int> deco_items, int chest_id)
    {
        
            // Removes the current character's decorations so the friend's items find every anchor
            // free.
            foreach (DecorationAnchor anchor in decorationAnchors)
            {
                
                
                anchor.ClearChildren();
         
            }
        
        StartCoroutine(PlaceFriendDeco(deco_items, chest_id));
    }

    public DecorationAnchor getDecorationAnchor(TubiEnums.DecoFamily family)
    {
        // Returns the first anchor of the family in list order, or null if there is none.
        return decorationAnchors.Find(da => da.anchorType == family);
    }



}
