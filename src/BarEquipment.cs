/*
 * Builds the label for one equipment slot at Start, prefixing the name of the item at the parent
 * Inventory's slot index. Slot 0 to 3 are armour and 4 is the weapon; other values leave ItemName
 * empty.
 */
using UnityEngine;

public class BarEquipment : MonoBehaviour
{
    public string ItemName = string.Empty;
    public int Slot;
    public Inventory Ivn;

    void Start()
    {
        // The label is read only here, so it does not change if gear is swapped later.
        Ivn = GetComponentInParent<Inventory>();
        if (Slot == 0)
        {
            ItemName = "HeadSlot:" + Ivn.EquipmentItems[Ivn.SlotHelm].ItemName;
        }

        else if (Slot == 1)
        {
            ItemName = "Body:" + Ivn.EquipmentItems[Ivn.SlotChest].ItemName;
        }
        else if (Slot == 2)
        {
            ItemName = "Legs:" + Ivn.EquipmentItems[Ivn.SlotLegs].ItemName;
        }
        else if (Slot == 3)
        {
            ItemName = "Boots:" + Ivn.EquipmentItems[Ivn.SlotBoots].ItemName;
        }
        else if (Slot == 4)
        {
            ItemName = "Weapon:" + Ivn.WeaponItems[Ivn.SlotWep].ItemName;
        }
    }

    void Update()
    {
    }
}
