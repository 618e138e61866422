/*
 * Fills the item info text box. ItemBar.OnMouseDown and BagStart set ID, Type and Clicked, and
 * from then on Update rebuilds the text every frame from the hero's Inventory or BattleStats, so
 * it follows changes to counts and equipped items. Types 0 to 3 match ItemBar's Sort order:
 * consumable, equipment, scrap, weapon. Type 4 shows stat totals. Equipment and weapons are shown
 * as the equipped value, an arrow, then the selected item's value.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class InfoText : MonoBehaviour
{

    /// <summary>
    /// Index into whichever Inventory array Type selects.
    /// </summary>
    public int ID;
    /// <summary>
    /// Chooses the source: 0 ConsumableItems, 1 EquipmentItems, 2 ScrapItems, 3 WeaponItems, 4
    /// BattleStats totals. Any other value leaves the text as it was.
    /// </summary>
    public int Type;
    /// <summary>
    /// A value of 1 turns on updating. This class never clears it, so the last selection keeps
    /// refreshing.
    /// </summary>
    public int Clicked;
    /// <summary>
    /// The Text component on this object, fetched in Start, which Unity runs before the first
    /// Update.
    /// </summary>
    private Text Disp;
    /// <summary>
    /// Holds the last built text. An equipment entry with an unmatched Slot reuses it unchanged.
    /// </summary>
    public string Temp = string.Empty;

    void Start()
    {
        Disp = GetComponent<Text>();
        // The box stays blank until something is clicked.
        Disp.text = string.Empty;
    }

    /// <summary>
    /// Each Type block looks up the parent Inventory afresh for every value. The Type checks are
    /// separate ifs, but only one can match.
    /// </summary>
    void Update()
    {
        if (Clicked == 1)
        {
            if (Type==0)
            {
                // For example, a potion with 3 held, HpPlus 25 and ManaPlus 0 shows its name,
                // "Quantity: 3", "Recovery: 25" and "Mana Recovery: 0" on separate lines.
                Temp =GetComponentInParent<Inventory>().ConsumableItems[ID].ItemName + "\nQuantity: " + GetComponentInParent<Inventory>().ConsumableItems[ID].InBag.ToString()
                + "\nRecovery: " + GetComponentInParent<Inventory>().ConsumableItems[ID].HpPlus.ToString() + "\nMana Recovery: " + GetComponentInParent<Inventory>().ConsumableItems[ID].ManaPlus.ToString();
                Disp.text = Temp;
            }
            if(Type==1)
            {
                // Slot 0 to 3 pick which equipped index is compared: SlotHelm, SlotChest, SlotLegs
                // or SlotBoots.
                if(GetComponentInParent<Inventory>().EquipmentItems[ID].Slot==0)
                {
                    // Each stat reads "equipped --> selected". With a helm of Def 2 worn and a
                    // helm of Def 5 selected, the line is "Defence: 2 --> 5". Selecting the worn
                    // item shows the same number on both sides.
                    Temp = GetComponentInParent<Inventory>().EquipmentItems[ID].ItemName + "\nQuantity: " + GetComponentInParent<Inventory>().EquipmentItems[ID].InBag.ToString()
                        + "\nHp Bonus: " + GetComponentInParent<Inventory>().EquipmentItems[GetComponentInParent<Inventory>().SlotHelm].HpPlus.ToString() + 
                        " --> " + GetComponentInParent<Inventory>().EquipmentItems[ID].HpPlus.ToString() + "\nMana Bonus: " + 
                        GetComponentInParent<Inventory>().EquipmentItems[GetComponentInParent<Inventory>().SlotHelm].ManaPlus.ToString() + 
                        " --> " + GetComponentInParent<Inventory>().EquipmentItems[ID].ManaPlus.ToString() + "\nDefence: " + 
                        GetComponentInParent<Inventory>().EquipmentItems[GetComponentInParent<Inventory>().SlotHelm].Def.ToString() + 
                        " --> " + GetComponentInParent<Inventory>().EquipmentItems[ID].Def.ToString()+
                        "\nDamage Bonus : " + GetComponentInParent<Inventory>().EquipmentItems[GetComponentInParent<Inventory>().SlotHelm].DmgPlus.ToString()
                        + " --> " + GetComponentInParent<Inventory>().EquipmentItems[ID].DmgPlus.ToString();
                }
                else if (GetComponentInParent<Inventory>().EquipmentItems[ID].Slot == 1)
                {
                    Temp = GetComponentInParent<Inventory>().EquipmentItems[ID].ItemName + "\nQuantity: " + GetComponentInParent<Inventory>().EquipmentItems[ID].InBag.ToString()
                        + "\nHp Bonus: " + GetComponentInParent<Inventory>().EquipmentItems[GetComponentInParent<Inventory>().SlotChest].HpPlus.ToString() +
                        " --> " + GetComponentInParent<Inventory>().EquipmentItems[ID].HpPlus.ToString() + "\nMana Bonus: " +
                        GetComponentInParent<Inventory>().EquipmentItems[GetComponentInParent<Inventory>().SlotChest].ManaPlus.ToString() +
                        " --> " + GetComponentInParent<Inventory>().EquipmentItems[ID].ManaPlus.ToString() + "\nDefence: " +
                        GetComponentInParent<Inventory>().EquipmentItems[GetComponentInParent<Inventory>().SlotChest].Def.ToString() +
                        " --> " + GetComponentInParent<Inventory>().EquipmentItems[ID].Def.ToString() +
                        "\nDamage Bonus : " + GetComponentInParent<Inventory>().EquipmentItems[GetComponentInParent<Inventory>().SlotChest].DmgPlus.ToString()
                        + " --> " + GetComponentInParent<Inventory>().EquipmentItems[ID].DmgPlus.ToString();
                }
                else if (GetComponentInParent<Inventory>().EquipmentItems[ID].Slot == 2)
                {
                    Temp = GetComponentInParent<Inventory>().EquipmentItems[ID].ItemName + "\nQuantity: " + GetComponentInParent<Inventory>().EquipmentItems[ID].InBag.ToString()
                        + "\nHp Bonus: " + GetComponentInParent<Inventory>().EquipmentItems[GetComponentInParent<Inventory>().SlotLegs].HpPlus.ToString() +
                        " --> " + GetComponentInParent<Inventory>().EquipmentItems[ID].HpPlus.ToString() + "\nMana Bonus: " +
                        GetComponentInParent<Inventory>().EquipmentItems[GetComponentInParent<Inventory>().SlotLegs].ManaPlus.ToString() +
                        " --> " + GetComponentInParent<Inventory>().EquipmentItems[ID].ManaPlus.ToString() + "\nDefence: " +
                        GetComponentInParent<Inventory>().EquipmentItems[GetComponentInParent<Inventory>().SlotLegs].Def.ToString() +
                        " --> " + GetComponentInParent<Inventory>().EquipmentItems[ID].Def.ToString() +
                        "\nDamage Bonus : " + GetComponentInParent<Inventory>().EquipmentItems[GetComponentInParent<Inventory>().SlotLegs].DmgPlus.ToString()
                        + " --> " + GetComponentInParent<Inventory>().EquipmentItems[ID].DmgPlus.ToString();
                }
                else if (GetComponentInParent<Inventory>().EquipmentItems[ID].Slot == 3)
                {
                    Temp = GetComponentInParent<Inventory>().EquipmentItems[ID].ItemName + "\nQuantity: " + GetComponentInParent<Inventory>().EquipmentItems[ID].InBag.ToString()
                        + "\nHp Bonus: " + GetComponentInParent<Inventory>().EquipmentItems[GetComponentInParent<Inventory>().SlotBoots].HpPlus.ToString() +
                        " --> " + GetComponentInParent<Inventory>().EquipmentItems[ID].HpPlus.ToString() + "\nMana Bonus: " +
                        GetComponentInParent<Inventory>().EquipmentItems[GetComponentInParent<Inventory>().SlotBoots].ManaPlus.ToString() +
                        " --> " + GetComponentInParent<Inventory>().EquipmentItems[ID].ManaPlus.ToString() + "\nDefence: " +
                        GetComponentInParent<Inventory>().EquipmentItems[GetComponentInParent<Inventory>().SlotBoots].Def.ToString() +
                        " --> " + GetComponentInParent<Inventory>().EquipmentItems[ID].Def.ToString() +
                        "\nDamage Bonus : " + GetComponentInParent<Inventory>().EquipmentItems[GetComponentInParent<Inventory>().SlotBoots].DmgPlus.ToString()
                        + " --> " + GetComponentInParent<Inventory>().EquipmentItems[ID].DmgPlus.ToString();
                    
                }
                // Slot values outside 0 to 3 leave Temp as before, so the previous text stays
                // shown.
                Disp.text = Temp;
            }
            if(Type==2)
            {
                // Scrap has only a name and a count to show.
                Disp.text = GetComponentInParent<Inventory>().ScrapItems[ID].ItemName + "\nQuantity: " + GetComponentInParent<Inventory>().ScrapItems[ID].InBag.ToString();
            }
            if(Type==3)
            {
                // Same comparison, but against the equipped weapon at SlotWep; the damage line is
                // labelled "Damage" rather than "Damage Bonus".
                Temp = GetComponentInParent<Inventory>().WeaponItems[ID].ItemName + "\nQuantity: " + GetComponentInParent<Inventory>().WeaponItems[ID].InBag.ToString() + "\nHp Bonus: " +
                                            GetComponentInParent<Inventory>().WeaponItems[GetComponentInParent<Inventory>().SlotWep].HpPlus.ToString() +
                                            " --> " + GetComponentInParent<Inventory>().WeaponItems[ID].HpPlus.ToString() + "\nMana Bonus: " +
                                            GetComponentInParent<Inventory>().WeaponItems[GetComponentInParent<Inventory>().SlotWep].ManaPlus.ToString() +
                                            " --> " + GetComponentInParent<Inventory>().WeaponItems[ID].ManaPlus.ToString() + "\nDefence: " +
                                            GetComponentInParent<Inventory>().WeaponItems[GetComponentInParent<Inventory>().SlotWep].Def.ToString() +
                                            " --> " + GetComponentInParent<Inventory>().WeaponItems[ID].Def.ToString() +
                                            "\nDamage: " + GetComponentInParent<Inventory>().WeaponItems[GetComponentInParent<Inventory>().SlotWep].DmgPlus.ToString()
                                            + " --> " + GetComponentInParent<Inventory>().WeaponItems[ID].DmgPlus.ToString();
                Disp.text =Temp;
            }
            // BagStart sets Type 4 when the equipment tab opens; this type does not use ID.
            if(Type==4)
            {
                // Shows the combined values BattleStats computed from all equipped gear. For
                // example, HpBase is 125 with a 20 HP helm and a 5 HP weapon.
                Temp = "Totals: \n\nHpBase= " + gameObject.GetComponentInParent<BattleStats>().HpBase + "\n" +
                "ManaBase= " + gameObject.GetComponentInParent<BattleStats>().ManaBase + "\n" +
                "Damage= " + gameObject.GetComponentInParent<BattleStats>().Damage + "\n" +
                "Defence= " + gameObject.GetComponentInParent<BattleStats>().Defence + "\n";
                Disp.text = Temp;
            }
        }
    }
}
