/*
 * A click uses or equips one item of the parent Inventory, named by Type and ID, then asks
 * BattleStats to recompute. A consumable adds its HpPlus and ManaPlus with no cap in this code.
 * Equipping puts the item now in that slot back in the bag and takes one of the new item out. A
 * slot index of 0 counts as empty, so an item at index 0 is not returned when replaced. Each use
 * needs InBag above 0.
 */
using UnityEngine;

public class UseItemBtn : MonoBehaviour {
    public int ID;
    public int Type;//0 csierowka, 1 eq, 3 broń
    public BattleStats Bs;
    public Inventory Ivn;

    private void OnMouseDown()
    {
        Bs = GetComponentInParent<BattleStats>();
        Ivn = GetComponentInParent<Inventory>();

        if (Type == 0 && Ivn.ConsumableItems[ID].InBag > 0)
        {
            Bs.HpLeft = Bs.HpLeft + Ivn.ConsumableItems[ID].HpPlus;//Uleczenie
            Bs.ManaLeft = Bs.ManaLeft + Ivn.ConsumableItems[ID].ManaPlus;//Odnowienie many
            Ivn.ConsumableItems[ID].InBag = Ivn.ConsumableItems[ID].InBag - 1;
        }

        if (Type == 1 && Ivn.EquipmentItems[ID].InBag > 0) {
            //Ustawanie eq na eq
            if (Ivn.EquipmentItems[ID].Slot == 0) { //Hełm
               if (Ivn.SlotHelm > 0) {
                    Ivn.EquipmentItems[Ivn.SlotHelm].InBag = Ivn.EquipmentItems[Ivn.SlotHelm].InBag + 1;
                }
                Ivn.SlotHelm = ID;
            }

            if (Ivn.EquipmentItems[ID].Slot == 1) { //Zbroja
                if (Ivn.SlotChest > 0) {
                    Ivn.EquipmentItems[Ivn.SlotChest].InBag = Ivn.EquipmentItems[Ivn.SlotChest].InBag + 1;
                }
                Ivn.SlotChest = ID;
            }

            if (Ivn.EquipmentItems[ID].Slot == 2) { //Nogawice
                if (Ivn.SlotLegs > 0) {
                    Ivn.EquipmentItems[Ivn.SlotLegs].InBag = Ivn.EquipmentItems[Ivn.SlotLegs].InBag + 1;
                }
                Ivn.SlotLegs = ID;
            }

            if (Ivn.EquipmentItems[ID].Slot == 3) { //Buty
                if (Ivn.SlotBoots > 0) {
                    Ivn.EquipmentItems[Ivn.SlotBoots].InBag = Ivn.EquipmentItems[Ivn.SlotBoots].InBag + 1;
                }
                Ivn.SlotBoots = ID;
            }
            Ivn.EquipmentItems[ID].InBag = Ivn.EquipmentItems[ID].InBag - 1;
        }

        if (Type == 3 && Ivn.WeaponItems[ID].InBag > 0)
        {
            //Ustawanie eq na eq
            //Broń
            if (Ivn.SlotWep > 0)
            {
                Ivn.WeaponItems[Ivn.SlotWep].InBag = Ivn.WeaponItems[Ivn.SlotWep].InBag + 1;
            }
            Ivn.SlotWep = ID;
            Ivn.WeaponItems[ID].InBag = Ivn.WeaponItems[ID].InBag - 1;
        }

        // Runs after every click, even one that changed nothing.
        Bs.OnNewEquip();
    }
}
