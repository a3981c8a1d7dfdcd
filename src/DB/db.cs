/*
 * In-memory tables for game records, one class per table, each holding its rows in a dictionary
 * keyed by primary key. A lazily built list caches the rows for fill(). load passes every row
 * through save, which may assign an id, stores the row and drops the cached list; Delete also
 * drops it. Caccount_mapDAO also runs grind points. On the first grind it fills a loot queue in
 * the chests_asigned_loot table, then hands out one queued entry per call, credits currency or
 * inventory and notifies the server. When the queue runs out it resets the point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DB
{
/// <summary>
/// Food inventory rows keyed by integer id; ids of 0 are replaced by generated ones on save.
/// </summary>
public class Caccount_food_inventoryDAO {
  /// <summary>
  /// Primary store; saving a row whose id is already present replaces the stored row instead of
  /// failing.
  /// </summary>
  private Dictionary<int, Caccount_food_inventory> datos;
  /// <summary>
  /// Cache returned by fill; set to null on every save, Delete and clear so the next fill rebuilds
  /// it from datos.
  /// </summary>
  private List< Caccount_food_inventory > listaDatos;
  public const bool isReadOnly = false;
  /// <summary>
  /// Next id to hand out; autoincrement keeps it one above the largest id saved so far, and clear
  /// does not reset it.
  /// </summary>
  private int au = 1;
  
  public Caccount_food_inventoryDAO() {
    datos = new Dictionary<int, Caccount_food_inventory>();
  }

    /// <summary>
    /// _characters_id is not consulted; the first row whose item_id matches is returned, in
    /// dictionary enumeration order, or null if none does.
    /// </summary>
    public Caccount_food_inventory getCharacterItem(int _characters_id, int _food_items_id) {
    foreach (KeyValuePair<int, Caccount_food_inventory> objeto in datos) {
      if (objeto.Value.item_id == _food_items_id) {
          return objeto.Value;
        }
      }
    return null;
  }
  
  
  /**
   * Return all the account_food_inventory
   */
    public List<Caccount_food_inventory> fillCharacterFoodInventory(int _characters_id) {
    // Returns a new list of every row regardless of _characters_id, unlike fill, which returns the
    // shared cached list.
    List<Caccount_food_inventory> tabla = new List<Caccount_food_inventory>();
    foreach (KeyValuePair<int, Caccount_food_inventory> objeto in datos) {
        tabla.Add(objeto.Value);
      }
    return tabla;
  }

    /// <summary>
    /// Builds a fresh list of every row with the given item_id; an empty list, never null, when
    /// nothing matches.
    /// </summary>
    public List<Caccount_food_inventory> fillItemIdFoodInventory(int _itemid) {
    List<Caccount_food_inventory> tabla = new List<Caccount_food_inventory>();
    foreach (KeyValuePair<int, Caccount_food_inventory> objeto in datos) {
        if (objeto.Value.item_id == _itemid) {
            tabla.Add(objeto.Value);
          }
      }
    return tabla;
  }
  
    
  /// <summary>
  /// Static, so one flag is shared by all instances; nothing in this class reads it.
  /// </summary>
  public static bool blocked = false;
  
  /**
   * clear all data
   */
  public void clear() {
    datos.Clear();
    // Ids keep counting from au after clearing, so rows saved later with id 0 do not reuse old
    // ids.
    listaDatos = null;
  }
  
  /**
 * load a account_food_inventory list in memory
 */
  public void load(List< Caccount_food_inventory > tabla) {
    // A null table is ignored, leaving the current rows in place.
    if (tabla == null) {
      return;
    }
    foreach(Caccount_food_inventory objeto in tabla) {
      // Going through save means rows with id 0 get fresh ids and au moves past every loaded id.
      save(objeto);
    }
  }
  /// <summary>
  /// Example: with au at 1, a row with id 0 gets 1 and au becomes 2; loading a row with id 7 then
  /// sets au to 8, so the next id-0 row gets 8. An id below au is kept as given and may replace an
  /// existing row.
  /// </summary>
  private void autoincrement(Caccount_food_inventory o) {
    if (o.id == 0) {
      o.id = au;
        au++;
    }
    else if (o.id >= au) {
      au = o.id + 1;
    }
  }
  /**
 * save a account_food_inventory object in memory
 */
  public void save(Caccount_food_inventory o) {
    autoincrement(o);
    datos[o.id] = o;
    listaDatos = null;
  }
  
  /**
 * Delete a account_food_inventory object from memory
 */
  public bool Delete(Caccount_food_inventory o) {
    // Matches by id alone, so a different object with the same id removes the stored row.
    if (datos.ContainsKey(o.id)) {
      datos.Remove(o.id);
      listaDatos = null;
      return true;
    }
    return false;
  }
  
  /**
   * Return the account_food_inventory with the pk id 
   */
  public Caccount_food_inventory getByid(int _pk) {
    Caccount_food_inventory o = null;
    // TryGetValue leaves o null when the key is missing, so an unknown id returns null.
    datos.TryGetValue(_pk, out o);
    return o;
  }
  
     
  
  /**
   * Return all the account_food_inventory
   */
  public List<Caccount_food_inventory> fill() {
    // The same list instance is returned until datos changes; callers editing it alter the cache
    // but not datos.
    if (listaDatos == null) {
      listaDatos = datos.Values.ToList();
    }
    return listaDatos;
  }
  
  /**
   * Return the account_food_inventory with the item_id 
   */
    public Caccount_food_inventory getByitem_id(int _item_id) {
    // First match only; use fillByitem_id when several rows can share an item_id.
    foreach (KeyValuePair<int, Caccount_food_inventory> objeto in datos) {
      if (objeto.Value.item_id == _item_id) {
          return objeto.Value;
        }
      }
    return null;
  }
  
  /**
   * Return the account_food_inventory with the amount 
   */
    public Caccount_food_inventory getByamount(int _amount) {
    // Returns the first row with exactly this amount, or null.
    foreach (KeyValuePair<int, Caccount_food_inventory> objeto in datos) {
      if (objeto.Value.amount == _amount) {
          return objeto.Value;
        }
      }
    return null;
  }
  
  /**
   * Return the account_food_inventory with the item_id.
   */
    public List<Caccount_food_inventory> fillByitem_id(int _item_id) {
      // A new list per call, so callers may modify it freely.
      List< Caccount_food_inventory > tabla = new List<Caccount_food_inventory>();
      foreach (KeyValuePair<int, Caccount_food_inventory> objeto in datos) {
      if (objeto.Value.item_id == _item_id) {
          tabla.Add(objeto.Value);
        }
      }
      return tabla;
  }
  /**
   * Return the account_food_inventory with the amount.
   */
    public List<Caccount_food_inventory> fillByamount(int _amount) {
      // Collects every row whose amount equals _amount; empty list if none.
      List< Caccount_food_inventory > tabla = new List<Caccount_food_inventory>();
      foreach (KeyValuePair<int, Caccount_food_inventory> objeto in datos) {
      if (objeto.Value.amount == _amount) {
          tabla.Add(objeto.Value);
        }
      }
      return tabla;
  }
  
}
}


namespace DB
{
/// <summary>
/// Map building rows keyed by id, where addNewBuilding sets the id from the building type; each row
/// also tracks grind progress and unlock/view state.
/// </summary>
public class Caccount_mapDAO {
  private Dictionary<int, Caccount_map> datos;
  private List< Caccount_map > listaDatos;
  public const bool isReadOnly = false;
  private int au = 1;
  
  public Caccount_mapDAO() {
    datos = new Dictionary<int, Caccount_map>();
  }

    /// <summary>
    /// Returns true when this call used up the point's loot queue and reset it. assignedLoot
    /// receives the entry handed out, or null if none was found. enoughtspace turns false only when
    /// a material did not fit and its value was sent as a reward instead.
    /// </summary>
    public bool grindNewItem(Caccount_map grind, Cgrind_points_items grind_item, out Cchests_asigned_loot assignedLoot, out bool enoughtspace)
    {
        assignedLoot = null;
        enoughtspace = true;
        // A count of 0 means the queue for this point has not been generated yet, or was reset, so
        // it is built before the first entry is taken.
        if (grind.items_grinded == 0) //primera vez, dame los materiales iniciales;
        {
            // Which material qualities can drop depends on the highest character level.
            var mat_list = DAO.material_items.avaibleQualitys(DAO.characters.getMaxCharLevel());
            // Sums the rates of the available qualities only, e.g. rates 60/30/10 with all three
            // available give 100.
            int mat_prob = (mat_list.Contains(TubiEnums.matquality.common) ? grind_item.mat1_rate : 0) + (mat_list.Contains(TubiEnums.matquality.rare) ? grind_item.mat2_rate : 0) + (mat_list.Contains(TubiEnums.matquality.epic) ? grind_item.mat3_rate : 0);
            // Integer Random.Range excludes the maximum, hence the +1: average 5 with deviation 2
            // yields 3 to 7 inclusive.
            int total_mat = UnityEngine.Random.Range(grind_item.mat_average - grind_item.mat_desviacion, grind_item.mat_average + grind_item.mat_desviacion + 1);
            for (int i = 0; i < total_mat; i++)
            {
                // With rates 60/30/10 all available, rand 0–59 picks common, 60–89 rare and 90–99
                // epic; the final else falls back to common.
                int rand = UnityEngine.Random.Range(0, mat_prob);
                if (mat_list.Contains(TubiEnums.matquality.common) && rand < grind_item.mat1_rate)
                    addNewMaterial(TubiEnums.matquality.common, 1, grind_item.id);
                else if (mat_list.Contains(TubiEnums.matquality.rare) && rand < grind_item.mat2_rate + grind_item.mat1_rate)
                    addNewMaterial(TubiEnums.matquality.rare, 1, grind_item.id);
                else if (mat_list.Contains(TubiEnums.matquality.epic) && rand < grind_item.mat3_rate + grind_item.mat2_rate + grind_item.mat1_rate)
                    addNewMaterial(TubiEnums.matquality.epic, 1, grind_item.id);
                else
                    addNewMaterial(TubiEnums.matquality.common, 1, grind_item.id);
            }
            // Soft coin amount is drawn the same way; zero or negative draws add nothing.
            int desv = UnityEngine.Random.Range(grind_item.soft_average - grind_item.soft_desviacion, grind_item.soft_average + grind_item.soft_desviacion + 1);
            if (desv > 0)
                addNewCoins(desv, grind_item.id, TubiEnums.assignedLoot.softmoney);
            // Hard coin amount uses its own average and deviation; again only positive draws are
            // queued.
            desv = UnityEngine.Random.Range(grind_item.hard_average - grind_item.hard_desviacion, grind_item.hard_average + grind_item.hard_desviacion + 1);
            if (desv > 0)
                addNewCoins(desv, grind_item.id, TubiEnums.assignedLoot.hardmoney);
        }
        // Looks up the queued entry for this point, with chest id 0, at the current grind count.
        Cchests_asigned_loot tmp = DAO.chests_asigned_loot.getLootItem(grind_item.id, 0, grind.items_grinded);
        if (tmp != null)
        {
            // Item code 1 is credited as soft currency, 2 as hard currency and 3 as a material,
            // matching the item values written by addNewMaterial and addNewCoins.
            if (tmp.item == 1)
            {
                DAO.accounts.addSoftCurrency(tmp.amount, TubiEnums.CurrencyItemType.mapGrindPoint, "grindPoint_" + grind.id.ToString("00"),true);
                ServerGrindPoint msg = new ServerGrindPoint();
                msg.acc = 27; msg.amount = tmp.amount; msg.item_id = 0; msg.idGrindPoint= grind_item.id;             
                msg.type = TubiEnums.assignedLoot.softmoney;
                GameMode_Base.Get().ActionManager.SendToServerAsync(msg);                
            }
            else if (tmp.item == 2)
            {
                DAO.accounts.addHardCurrency(tmp.amount, TubiEnums.CurrencyItemType.mapGrindPoint, "grindPoint_" + grind.id.ToString("00"), true);
                ServerGrindPoint msg = new ServerGrindPoint();
                msg.acc= (int)TubiEnums.ServerRequests.SendGrind; msg.amount = tmp.amount; msg.item_id = 0;
                msg.type = TubiEnums.assignedLoot.hardmoney; msg.idGrindPoint = grind_item.id;
                GameMode_Base.Get().ActionManager.SendToServerAsync(msg);
            }
            else if (tmp.item == 3)
            {
                // When the inventory cannot take the material, its value is paid out instead:
                // price times amount, e.g. price 15 and amount 2 send 30, and no grind message is
                // sent.
                if (!GameMode_Base.Get().DataManager.inventory.AddMaterialOrMoney(tmp.item_id, tmp.amount))
                {
                    int total = GameMode_Base.Get().DataManager.inventory.getPrice(tmp.item_id, TubiEnums.Itemtype.MATERIAL);
                    enoughtspace = false;
                    GameMode_Base.Get().DataManager.sendRewardToServer(total * tmp.amount, "MapPoint");
                }
                else
                {
                    enoughtspace = true;
                    ServerGrindPoint msg = new ServerGrindPoint();
                    msg.acc = (int)TubiEnums.ServerRequests.SendGrind; msg.amount = tmp.amount; msg.item_id = tmp.item_id;
                    msg.idGrindPoint = grind_item.id;
                    msg.type = TubiEnums.assignedLoot.material;                    
                    GameMode_Base.Get().ActionManager.SendToServerAsync(msg);
                }
            }
            // The count only advances when an entry was found, so a missing entry leaves the
            // position unchanged.
            grind.items_grinded++;
            assignedLoot = tmp; 
        }
        // Looks at the next position to decide whether the queue is now exhausted.
        tmp = DAO.chests_asigned_loot.getLootItem(grind_item.id, 0, grind.items_grinded);
        Debug.Log("AQUI!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
        Debug.Log(Newtonsoft.Json.JsonConvert.SerializeObject(tmp));
        Debug.Log("el item grindeado es:" + grind_item.id);
        // Reset: delete the point's remaining loot rows, stamp the server time and set the count
        // to 0, so the next call regenerates the queue.
        if (tmp == null) // me he quedado sin items. grind restart
        {
            DAO.chests_asigned_loot.deleteLoot(grind_item.id, 0);
            Debug.Log("delete del loot");
            grind.last_time_open = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
            grind.items_grinded = 0;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Each call saves one new loot row of amount 1 for a random material of the quality. When no
    /// material is found nothing is added, so the queue can end up shorter than the count drawn.
    /// </summary>
    private void addNewMaterial(TubiEnums.matquality matq,int quantity, int grind_id)
    {        
        int maxLevel = DAO.characters.getMaxCharLevel();
        Cmaterial_items items = DAO.material_items.getRandomMaterial(matq, maxLevel, false, true);
        if (items == null)
            return;
        Debug.Log("addNewMaterial " + matq + " " + items.id);
        Cchests_asigned_loot mat = new Cchests_asigned_loot();
        mat.item = 3;
        mat.desc_item = TubiEnums.assignedLoot.material.ToString();
        mat.id_chest = 0;
        mat.id_grind_point = grind_id;
        mat.item_id = items.id;
        mat.amount = 1;
        DAO.chests_asigned_loot.save(mat);
    }
    /// <summary>
    /// Coins of one type share one loot row per point: an existing row is reused, or one is created
    /// with amount 0, and the quantity is then added to that object.
    /// </summary>
    private void addNewCoins(int quantity,  int grind_id, TubiEnums.assignedLoot coinType)
    {
        Debug.Log("addNewCoins " + coinType+" "+quantity);
        Cchests_asigned_loot mat = DAO.chests_asigned_loot.getLoot(grind_id,0,(int)coinType);
        if (mat == null)
        {
            mat = new Cchests_asigned_loot();
            mat.item = (int)coinType;
            mat.desc_item = coinType.ToString();
            mat.id_chest = 0;
            mat.id_grind_point = grind_id;
            mat.item_id = 0;
            mat.amount = 0;
            DAO.chests_asigned_loot.save(mat);            
        }
        mat.amount += quantity;
    }

    

    /// <summary>
    /// The id comes from the building type, so there is one row per type; saving replaces any
    /// existing row for that type. unlocked 1 with viewed 0 makes hasBuildingsPending report it.
    /// </summary>
    public Caccount_map addNewBuilding(TubiEnums.MapBuildingType type)
    {
       Caccount_map tmpmap = new Caccount_map();
        // A nonzero id stops autoincrement from assigning one, and au moves past it.
        tmpmap.id = (int)type;
        tmpmap.last_time_open = 0;
        tmpmap.items_grinded = 0;
        tmpmap.unlocked = 1;
        tmpmap.viewed = 0;
        save(tmpmap);
        return tmpmap;
    }

    /// <summary>
    /// Adds rows only for the current max level's buildings that have no row yet; existing rows
    /// keep their grind and view state.
    /// </summary>
    public void checkNewLevelBuildings()
    {
        int maxLevel = DAO.characters.getMaxCharLevel(); 
        var listBuild_perL = DAO.map_list.getBuildingsPerLevel(maxLevel);    
        foreach(Cmap_list cm in listBuild_perL)
        {
            Caccount_map tmp = getByid(cm.id);
            if(tmp==null)
            {
                addNewBuilding((TubiEnums.MapBuildingType)cm.id);
            }
        }
    }
    /// <summary>
    /// Same check against the level-1 building list, used to seed the defaults without duplicating
    /// rows.
    /// </summary>
    public void addDefaultBuildings()
    {
        var listBuild_perL = DAO.map_list.getBuildingsPerLevel(1);
        foreach (Cmap_list cm in listBuild_perL)
        {
            if(getByid(cm.id)==null)
                addNewBuilding((TubiEnums.MapBuildingType)cm.id);            
        }
    }
    /// <summary>
    /// True as soon as one building is unlocked but not yet viewed; false on an empty table.
    /// </summary>
    public bool hasBuildingsPending()
    {
        
        foreach (KeyValuePair<int, Caccount_map> objeto in datos)
        {
            if (objeto.Value.unlocked == 1 && objeto.Value.viewed==0)
                return true;
        }
        return false;
    }

  /**
 * load a account_map list in memory
 */
  public void load(List< Caccount_map > tabla) {
    // A null table is ignored.
    if (tabla == null) {
      return;
    }
    foreach(Caccount_map objeto in tabla) {
      save(objeto);
    }
  }
  /// <summary>
  /// Same id rule as the other tables: id 0 gets au, larger ids push au to id + 1.
  /// </summary>
  private void autoincrement(Caccount_map o) {
    if (o.id == 0) {
      o.id = au;
        au++;
    }
    else if (o.id >= au) {
      au = o.id + 1;
    }
  }
  /**
 * save a account_map object in memory
 */
  public void save(Caccount_map o) {
    autoincrement(o);
    // Replaces any row with the same id.
    datos[o.id] = o;
    listaDatos = null;
  }
  
  /**
 * Delete a account_map object from memory
 */
  public bool Delete(Caccount_map o) {
    // Removal is by id only.
    if (datos.ContainsKey(o.id)) {
      datos.Remove(o.id);
      listaDatos = null;
      return true;
    }
    return false;
  }
  
  /**
   * Return the account_map with the pk id 
   */
  public Caccount_map getByid(int _pk) {
    Caccount_map o = null;
    // Missing key leaves o null.
    datos.TryGetValue(_pk, out o);
    return o;
  }
  
     
  
  /**
   * Return all the account_map
   */
  public List<Caccount_map> fill() {
    // Cached list, rebuilt only after a change.
    if (listaDatos == null) {
      listaDatos = datos.Values.ToList();
    }
    return listaDatos;
  }
  
  /**
   * Return the account_map with the accountid 
   */
    public Caccount_map getByaccountid(int _accountid) {
    // First row with this accountid, in enumeration order, or null.
    foreach (KeyValuePair<int, Caccount_map> objeto in datos) {
      if (objeto.Value.accountid == _accountid) {
          return objeto.Value;
        }
      }
    return null;
  }
  
  /**
   * Return the account_map with the last_time_open 
   */
    public Caccount_map getBylast_time_open(long _last_time_open) {
    // Exact match on the long timestamp; first match only.
    foreach (KeyValuePair<int, Caccount_map> objeto in datos) {
      if (objeto.Value.last_time_open == _last_time_open) {
          return objeto.Value;
        }
      }
    return null;
  }
  
  /**
   * Return the account_map with the items_grinded 
   */
    public Caccount_map getByitems_grinded(int _items_grinded) {
    // First row with this grind count, or null.
    foreach (KeyValuePair<int, Caccount_map> objeto in datos) {
      if (objeto.Value.items_grinded == _items_grinded) {
          return objeto.Value;
        }
      }
    return null;
  }
  
  /**
   * Return the account_map with the unlocked 
   */
    public Caccount_map getByunlocked(int _unlocked) {
    foreach (KeyValuePair<int, Caccount_map> objeto in datos) {
      if (objeto.Value.unlocked == _unlocked) {
          return objeto.Value;
        }
      }
    return null;
  }
  
  /**
   * Return the account_map with the viewed 
   */
    public Caccount_map getByviewed(int _viewed) {
    foreach (KeyValuePair<int, Caccount_map> objeto in datos) {
      if (objeto.Value.viewed == _viewed) {
          return objeto.Value;
        }
      }
    return null;
  }
  
  /**
   * Return the account_map with the accountid.
   */
    public List<Caccount_map> fillByaccountid(int _accountid) {
      // Fresh list of every row with this accountid.
      List< Caccount_map > tabla = new List<Caccount_map>();
      foreach (KeyValuePair<int, Caccount_map> objeto in datos) {
      if (objeto.Value.accountid == _accountid) {
          tabla.Add(objeto.Value);
        }
      }
      return tabla;
  }
  /**
   * Return the account_map with the last_time_open.
   */
    public List<Caccount_map> fillBylast_time_open(long _last_time_open) {
      List< Caccount_map > tabla = new List<Caccount_map>();
      foreach (KeyValuePair<int, Caccount_map> objeto in datos) {
      if (objeto.Value.last_time_open == _last_time_open) {
          tabla.Add(objeto.Value);
        }
      }
      return tabla;
  }
  /**
   * Return the account_map with the items_grinded.
   */
    public List<Caccount_map> fillByitems_grinded(int _items_grinded) {
      List< Caccount_map > tabla = new List<Caccount_map>();
      foreach (KeyValuePair<int, Caccount_map> objeto in datos) {
      if (objeto.Value.items_grinded == _items_grinded) {
          tabla.Add(objeto.Value);
        }
      }
      return tabla;
  }
  /**
   * Return the account_map with the unlocked.
   */
    public List<Caccount_map> fillByunlocked(int _unlocked) {
      List< Caccount_map > tabla = new List<Caccount_map>();
      foreach (KeyValuePair<int, Caccount_map> objeto in datos) {
      if (objeto.Value.unlocked == _unlocked) {
          tabla.Add(objeto.Value);
        }
      }
      return tabla;
  }
  /**
   * Return the account_map with the viewed.
   */
    public List<Caccount_map> fillByviewed(int _viewed) {
      List< Caccount_map > tabla = new List<Caccount_map>();
      foreach (KeyValuePair<int, Caccount_map> objeto in datos) {
      if (objeto.Value.viewed == _viewed) {
          tabla.Add(objeto.Value);
        }
      }
      return tabla;
  }

    
  /// <summary>
  /// Static flag shared across instances; not read in this class.
  /// </summary>
  public static bool blocked = false;
  
  /**
   * clear all data
   */
  public void clear() {
    // Clears rows and cache but not au.
    datos.Clear();
    listaDatos = null;
  }
}
}


namespace DB
{
/// <summary>
/// Material inventory rows keyed by integer id, with the same save/cache rules as the food table.
/// </summary>
public class Caccount_material_inventoryDAO {
  private Dictionary<int, Caccount_material_inventory> datos;
  private List< Caccount_material_inventory > listaDatos;
  public const bool isReadOnly = false;
  private int au = 1;
  
  public Caccount_material_inventoryDAO() {
    datos = new Dictionary<int, Caccount_material_inventory>();
  }

    /**
   * Return all the account_material_inventory
   */
    public List<Caccount_material_inventory> fillCharacterMaterialInventory(int _characters_id) {
    // Returns every row in a new list; _characters_id does not filter anything.
    List<Caccount_material_inventory> tabla = new List<Caccount_material_inventory>();
    foreach (KeyValuePair<int, Caccount_material_inventory> objeto in datos) {
        tabla.Add(objeto.Value);
      }
    return tabla;
  }

  /**
 * load a account_material_inventory list in memory
 */
  public void load(List< Caccount_material_inventory > tabla) {
    if (tabla == null) {
      return;
    }
    foreach(Caccount_material_inventory objeto in tabla) {
      save(objeto);
    }
  }
  /// <summary>
  /// id 0 receives au; any larger id advances au past it.
  /// </summary>
  private void autoincrement(Caccount_material_inventory o) {
    if (o.id == 0) {
      o.id = au;
        au++;
    }
    else if (o.id >= au) {
      au = o.id + 1;
    }
  }
  /**
 * save a account_material_inventory object in memory
 */
  public void save(Caccount_material_inventory o) {
    autoincrement(o);
    // Overwrites a row with the same id.
    datos[o.id] = o;
    listaDatos = null;
  }
  
  /**
 * Delete a account_material_inventory object from memory
 */
  public bool Delete(Caccount_material_inventory o) {
    // Matches by id only.
    if (datos.ContainsKey(o.id)) {
      datos.Remove(o.id);
      listaDatos = null;
      return true;
    }
    return false;
  }
  
  /**
   * Return the account_material_inventory with the pk id 
   */
  public Caccount_material_inventory getByid(int _pk) {
    Caccount_material_inventory o = null;
    datos.TryGetValue(_pk, out o);
    return o;
  }
  
     
  
  /**
   * Return all the account_material_inventory
   */
  public List<Caccount_material_inventory> fill() {
    // Shared cached list until the next change.
    if (listaDatos == null) {
      listaDatos = datos.Values.ToList();
    }
    return listaDatos;
  }
  
  /**
   * Return the account_material_inventory with the item_id 
   */
    public Caccount_material_inventory getByitem_id(int _item_id) {
    // First row with the item_id, or null.
    foreach (KeyValuePair<int, Caccount_material_inventory> objeto in datos) {
      if (objeto.Value.item_id == _item_id) {
          return objeto.Value;
        }
      }
    return null;
  }
  
  /**
   * Return the account_material_inventory with the amount 
   */
    public Caccount_material_inventory getByamount(int _amount) {
    foreach (KeyValuePair<int, Caccount_material_inventory> objeto in datos) {
      if (objeto.Value.amount == _amount) {
          return objeto.Value;
        }
      }
    return null;
  }
  
  /**
   * Return the account_material_inventory with the item_id.
   */
    public List<Caccount_material_inventory> fillByitem_id(int _item_id) {
      // New list each call; empty when nothing matches.
      List< Caccount_material_inventory > tabla = new List<Caccount_material_inventory>();
      foreach (KeyValuePair<int, Caccount_material_inventory> objeto in datos) {
      if (objeto.Value.item_id == _item_id) {
          tabla.Add(objeto.Value);
        }
      }
      return tabla;
  }
  /**
   * Return the account_material_inventory with the amount.
   */
    public List<Caccount_material_inventory> fillByamount(int _amount) {
      List< Caccount_material_inventory > tabla = new List<Caccount_material_inventory>();
      foreach (KeyValuePair<int, Caccount_material_inventory> objeto in datos) {
      if (objeto.Value.amount == _amount) {
          tabla.Add(objeto.Value);
        }
      }
      return tabla;
  }

    
  public static bool blocked = false;
  
  /**
   * clear all data
   */
  public void clear() {
    datos.Clear();
    listaDatos = null;
  }
  
}
}


namespace DB {
/// <summary>
/// Progress values keyed by string; ids are never generated, so callers must set them.
/// </summary>
public class Caccount_progressDAO {
  /// <summary>
  /// String keys; a null id makes the dictionary throw on save, Delete or getByid.
  /// </summary>
  private Dictionary<string, Caccount_progress> datos;
  private List< Caccount_progress > listaDatos;
  public const bool isReadOnly = false;
  private int au = 1;
  
  public Caccount_progressDAO() {
    datos = new Dictionary<string, Caccount_progress>();
  }
  
    /// <summary>
    /// Creates the entry only when the key is absent, so a stored value is never overwritten by a
    /// default.
    /// </summary>
    public void setDefaultValue(string key, int value)
    {
        if(getByid(key)==null)
        {
            Caccount_progress tmp = new Caccount_progress();
            tmp.id = key;
            tmp.value = value;
            save(tmp);
        }
    }

    
  public static bool blocked = false;
  
  /**
   * clear all data
   */
  public void clear() {
    datos.Clear();
    listaDatos = null;
  }
  
  /**
 * load a account_progress list in memory
 */
  public void load(List< Caccount_progress > tabla) {
    if (tabla == null) {
      return;
    }
    foreach(Caccount_progress objeto in tabla) {
      save(objeto);
    }
  }
  /// <summary>
  /// No ids are generated here; the caller's string id is used as given.
  /// </summary>
  private void autoincrement(Caccount_progress o) {
  
    
    //no es auto-incrementable
  }
  /**
 * save a account_progress object in memory
 */
  public void save(Caccount_progress o) {
    autoincrement(o);
    // Same key replaces the stored row.
    datos[o.id] = o;
    listaDatos = null;
  }
  
  /**
 * Delete a account_progress object from memory
 */
  public bool Delete(Caccount_progress o) {
    // Matches by the string id only.
    if (datos.ContainsKey(o.id)) {
      datos.Remove(o.id);
      listaDatos = null;
      return true;
    }
    return false;
  }
  
  /**
   * Return the account_progress with the pk id 
   */
  public Caccount_progress getByid(string _pk) {
    Caccount_progress o = null;
    // Missing key returns null.
    datos.TryGetValue(_pk, out o);
    return o;
  }
  
     
  
  /**
   * Return all the account_progress
   */
  public List<Caccount_progress> fill() {
    // Rebuilt after any change; same instance returned otherwise.
    if (listaDatos == null) {
      listaDatos = datos.Values.ToList();
    }
    return listaDatos;
  }
  
  /**
   * Return the account_progress with the value 
   */
    public Caccount_progress getByvalue(int _value) {
    // First row whose value matches, in enumeration order, or null.
    foreach (KeyValuePair<string, Caccount_progress> objeto in datos) {
      if (objeto.Value.value == _value) {
          return objeto.Value;
        }
      }
    return null;
  }
  
  /**
   * Return the account_progress with the value.
   */
    public List<Caccount_progress> fillByvalue(int _value) {
      // Every row with this value, in a new list.
      List< Caccount_progress > tabla = new List<Caccount_progress>();
      foreach (KeyValuePair<string, Caccount_progress> objeto in datos) {
      if (objeto.Value.value == _value) {
          tabla.Add(objeto.Value);
        }
      }
      return tabla;
  }
  
}
}
