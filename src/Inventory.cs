/*
 * Keeps the hero's item tables and equipped indices, and persists them through PlayerPrefs. Only
 * the InBag counts, the five slot indices and the current scene index are saved; names and stats
 * come from the arrays as set on the component. Load pushes the loaded gear into BattleStats,
 * which must sit on this same object.
 */
using UnityEngine;

public class Inventory : MonoBehaviour
{

    public Consumables[]  ConsumableItems;
    public Equipment[] EquipmentItems;
    public Scrap[] ScrapItems;
    public Weapons[] WeaponItems;

    /// <summary>
    /// Each is an index into EquipmentItems, or into WeaponItems for SlotWep.
    /// </summary>
    public int SlotHelm;
    public int SlotChest;
    public int SlotLegs;
    public int SlotBoots;
    public int SlotWep;

    void Start()
    {
        Load();
        // OnNewEquip inside Load only lowers HP, so HP is refilled here to the new maximum.
        gameObject.GetComponent<BattleStats>().HpLeft = gameObject.GetComponent<BattleStats>().HpBase;
    }

    public void Save()
    {
        // Keys are the array name plus the index, e.g. "WeaponItems2". Reordering an array makes
        // saved counts land on different items.
        for(int i = 0; i < ConsumableItems.Length; i++)
        {
            PlayerPrefs.SetInt("ConsumableItems" + i.ToString() ,ConsumableItems[i].InBag);
        }
        for (int i = 0; i < WeaponItems.Length; i++)
        {
            PlayerPrefs.SetInt("WeaponItems" + i.ToString(), WeaponItems[i].InBag);
        }
        for (int i = 0; i < EquipmentItems.Length; i++)
        {
            PlayerPrefs.SetInt("EquipmentItems" + i.ToString(), EquipmentItems[i].InBag);
        }
        for(int i = 0; i < ScrapItems.Length; i++)
        {
            PlayerPrefs.SetInt("ScrapItems" + i.ToString(),ScrapItems[i].InBag);
        }
        PlayerPrefs.SetInt("SlotHelm",SlotHelm);
        PlayerPrefs.SetInt("SlotChest",SlotChest);
        PlayerPrefs.SetInt("SlotLegs",SlotLegs);
        PlayerPrefs.SetInt("SlotBoots",SlotBoots);
        PlayerPrefs.SetInt("SlotWep",SlotWep);

        // LoadScene reads this value to resume in this scene.
        PlayerPrefs.SetInt("LoadScene",Application.loadedLevel);

    }

    public void Load()
    {
        // GetInt returns 0 for a missing key. So a fresh or wiped save loads every count as 0 and
        // every slot as index 0.
        for (int i = 0; i < ConsumableItems.Length; i++)
        {
            ConsumableItems[i].InBag=PlayerPrefs.GetInt("ConsumableItems" + i.ToString());
        }
        for (int i = 0; i < WeaponItems.Length; i++)
        {
            WeaponItems[i].InBag =PlayerPrefs.GetInt("WeaponItems" + i.ToString());
        }
        for (int i = 0; i < EquipmentItems.Length; i++)
        {
            EquipmentItems[i].InBag = PlayerPrefs.GetInt("EquipmentItems" + i.ToString());
        }
        for (int i = 0; i < ScrapItems.Length; i++)
        {
            ScrapItems[i].InBag = PlayerPrefs.GetInt("ScrapItems" + i.ToString());
        }
        SlotHelm = PlayerPrefs.GetInt("SlotHelm");
        SlotChest = PlayerPrefs.GetInt("SlotChest");
        SlotLegs = PlayerPrefs.GetInt("SlotLegs");
        SlotBoots = PlayerPrefs.GetInt("SlotBoots");
        SlotWep = PlayerPrefs.GetInt("SlotWep");
        gameObject.GetComponent<BattleStats>().OnNewEquip();
    }

}
