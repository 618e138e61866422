/*
 * Holds the hero's combat numbers and spawns attack objects. Stats are rebuilt from the parent
 * Inventory by adding the four equipped armour entries and the equipped weapon to fixed bases.
 * This happens in Start and again through OnNewEquip whenever Inventory.Load runs.
 * Character.Attack calls AttkSend with the facing direction, and OnHitTaken applies damage and, at
 * zero HP, wipes the save and reloads scene 1.
 */
using UnityEngine;
using System;

public class BattleStats : MonoBehaviour
{
    public  int HpBase = 100;
    public  int ManaBase = 10;
    public int HpLeft = 100;
    public int ManaLeft = 10;
    public int Damage = 5;
    public int Defence;
    public int WepSlot = 1;
    public int ManaDrain;
	
    public Inventory Ivn;
    public GameObject Spear;
    public GameObject Sword;
    public GameObject Sythe;
    public GameObject Wand;

    private GameObject Placer;
    private GameObject Placer2;
	// Use this for initialization

    void Start()
    {
        Ivn = GetComponentInParent<Inventory>();
        // HpBase is 100 plus every HpPlus, e.g. a helm with 20 and a weapon with 5 give 125.
        // ManaBase, Damage and Defence follow the same pattern from 10, 5 and 0.
        HpBase = 100 + Ivn.EquipmentItems[Ivn.SlotHelm].HpPlus + Ivn.EquipmentItems[Ivn.SlotChest].HpPlus + Ivn.EquipmentItems[Ivn.SlotLegs].HpPlus + Ivn.EquipmentItems[Ivn.SlotBoots].HpPlus + Ivn.WeaponItems[Ivn.SlotWep].HpPlus;
        ManaBase = 10 + Ivn.EquipmentItems[Ivn.SlotHelm].ManaPlus + Ivn.EquipmentItems[Ivn.SlotChest].ManaPlus + Ivn.EquipmentItems[Ivn.SlotLegs].ManaPlus + Ivn.EquipmentItems[Ivn.SlotBoots].ManaPlus + Ivn.WeaponItems[Ivn.SlotWep].ManaPlus;
        Damage = 5 + Ivn.EquipmentItems[Ivn.SlotHelm].DmgPlus + Ivn.EquipmentItems[Ivn.SlotChest].DmgPlus + Ivn.EquipmentItems[Ivn.SlotLegs].DmgPlus + Ivn.EquipmentItems[Ivn.SlotBoots].DmgPlus + Ivn.WeaponItems[Ivn.SlotWep].DmgPlus;
        Defence = Ivn.EquipmentItems[Ivn.SlotHelm].Def + Ivn.EquipmentItems[Ivn.SlotChest].Def + Ivn.EquipmentItems[Ivn.SlotLegs].Def + Ivn.EquipmentItems[Ivn.SlotBoots].Def + Ivn.WeaponItems[Ivn.SlotWep].Def;
        // Type picks the attack prefab in AttkSend, and ManaDrain is the mana cost of each attack.
        WepSlot = Ivn.WeaponItems[Ivn.SlotWep].Type;
        ManaDrain = Ivn.WeaponItems[Ivn.SlotWep].ManaDrain;
        // Start fills HP and mana to the new maxima, whereas OnNewEquip only ever lowers them.
        HpLeft = HpBase;
        ManaLeft = ManaBase;

    }
	
    public void OnNewEquip()
    {
        Ivn = GetComponentInParent<Inventory>();
        HpBase = 100 + Ivn.EquipmentItems[Ivn.SlotHelm].HpPlus + Ivn.EquipmentItems[Ivn.SlotChest].HpPlus + Ivn.EquipmentItems[Ivn.SlotLegs].HpPlus + Ivn.EquipmentItems[Ivn.SlotBoots].HpPlus + Ivn.WeaponItems[Ivn.SlotWep].HpPlus;
        ManaBase = 10 + Ivn.EquipmentItems[Ivn.SlotHelm].ManaPlus + Ivn.EquipmentItems[Ivn.SlotChest].ManaPlus + Ivn.EquipmentItems[Ivn.SlotLegs].ManaPlus + Ivn.EquipmentItems[Ivn.SlotBoots].ManaPlus + Ivn.WeaponItems[Ivn.SlotWep].ManaPlus;
        Damage = 5 + Ivn.EquipmentItems[Ivn.SlotHelm].DmgPlus + Ivn.EquipmentItems[Ivn.SlotChest].DmgPlus + Ivn.EquipmentItems[Ivn.SlotLegs].DmgPlus + Ivn.EquipmentItems[Ivn.SlotBoots].DmgPlus + Ivn.WeaponItems[Ivn.SlotWep].DmgPlus;
        Defence = Ivn.EquipmentItems[Ivn.SlotHelm].Def + Ivn.EquipmentItems[Ivn.SlotChest].Def + Ivn.EquipmentItems[Ivn.SlotLegs].Def + Ivn.EquipmentItems[Ivn.SlotBoots].Def + Ivn.WeaponItems[Ivn.SlotWep].Def;
        WepSlot = Ivn.WeaponItems[Ivn.SlotWep].Type;
        ManaDrain = Ivn.WeaponItems[Ivn.SlotWep].ManaDrain;
        // Clamping keeps current values within a lowered maximum after gear changes. A raised
        // maximum does not refill anything.
        if (ManaLeft > ManaBase)
        {
            ManaLeft = ManaBase;
        }
        if (HpLeft > HpBase)
        {
            HpLeft = HpBase;
        }
    }

    /// <summary>
    /// The parameter shadows the Damage field, so here Damage is the incoming hit. Defence is
    /// subtracted, e.g. a hit of 10 against Defence 3 removes 7 HP. A hit at or below Defence does
    /// nothing.
    /// </summary>
    public void OnHitTaken(int Damage)
    {
        if (Damage > Defence)
        { 
        HpLeft = HpLeft + Defence - Damage;
        }

        if (HpLeft <= 0)
        {
            // DeleteAll erases every saved key, so after the reload Inventory.Load reads 0 for all
            // counts and slots. Only the weapon entry written next keeps a count of 1.
            PlayerPrefs.DeleteAll();
            Ivn.WeaponItems[Ivn.SlotWep].InBag = 1;
            PlayerPrefs.SetInt("WeaponItems" + Ivn.SlotWep.ToString(), Ivn.WeaponItems[Ivn.SlotWep].InBag);
            Application.LoadLevel(1);
        }
    }

    public void AttkSend(int Dir)
    {
            // Nothing is spawned and no mana is spent when the cost would take mana below zero.
            if (ManaLeft - ManaDrain >= 0)             
            {
            ManaLeft = ManaLeft - ManaDrain;
            // Bigger is extra reach for longer weapons; the prefab spawns 1.4 units plus this from
            // the hero.
            float Bigger = 0;
            if (WepSlot == 0)
            {
                Placer = Sword;
            }
            else if (WepSlot == 1)
            {
                Placer = Spear;
                Bigger = 1.6f;
            }
            else if (WepSlot == 2)
            {
                Placer = Sythe;
                Bigger = 0.4f;
            }
            else
            {
                Placer = Wand;
            }
         
                // Dir 0 is up, 1 left, 2 down and anything else right, with the prefab rotated to
                // match. For example, a spear facing left spawns 3.0 units left of the hero.
                if (Dir == 0)
                {
                    Placer2 = Instantiate(Placer, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 1.4f + Bigger, gameObject.transform.position.z), Quaternion.Euler(0, 0, 0));
                }
                else if (Dir == 1)
                {
                    Placer2 = Instantiate(Placer, new Vector3(gameObject.transform.position.x - 1.4f - Bigger, gameObject.transform.position.y, gameObject.transform.position.z), Quaternion.Euler(0, 0, 90));
                }
                else if (Dir == 2)
                {
                    Placer2 = Instantiate(Placer, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - 1.4f - Bigger, gameObject.transform.position.z), Quaternion.Euler(0, 0, 180));
                }
                else
                {
                    Placer2 = Instantiate(Placer, new Vector3(gameObject.transform.position.x + 1.4f + Bigger, gameObject.transform.position.y, gameObject.transform.position.z), Quaternion.Euler(0, 0, -90));
                }
            // The weapon object carries the current Damage and is parented to the hero so it moves
            // with it.
            Placer2.GetComponent<WepScript>().Damage= Damage;
            Placer2.transform.parent = gameObject.transform;
            }
        
    }
 
}
