/*
 * One row in an item list. Start copies the name and count of item ItemId from the hero's
 * Inventory, with Sort 0 to 3 choosing consumables, equipment, scrap or weapons. Clicking the row
 * points the info text and the use button at that item.
 */
using UnityEngine;
using System;

public class ItemBar : MonoBehaviour
{

    public Inventory Ch;
    public string ItemName = string.Empty;
    public InfoText InfoSend;
    public UseItemBtn BtnSend;
    public int ItemId;
    public int Sort;
    public int Quant;

    void Start()
    {
    Ch = GameObject.FindGameObjectWithTag("Hero").GetComponent<Inventory>();
        if (Sort == 0)
        {
            ItemName = Ch.ConsumableItems[ItemId].ItemName;
            // The count is copied once, so the row does not update after items are used.
            Quant = Ch.ConsumableItems[ItemId].InBag;
        }
        if (Sort == 1)
        {
            ItemName = Ch.EquipmentItems[ItemId].ItemName;
            Quant = Ch.EquipmentItems[ItemId].InBag;
        }
        if (Sort == 2)
        {
            ItemName = Ch.ScrapItems[ItemId].ItemName;
            Quant = Ch.ScrapItems[ItemId].InBag;
        }
        if (Sort == 3)
        {
            ItemName = Ch.WeaponItems[ItemId].ItemName;
            Quant = Ch.WeaponItems[ItemId].InBag;
        }
    }

    void OnMouseDown()
    {
        // The assignment doubles as the test, relying on Unity's object-to-bool conversion being
        // false for a missing component.
        if ((InfoSend=GameObject.Find("TextInfo").GetComponent<InfoText>()))
        {
            InfoSend.ID = ItemId;
            InfoSend.Type = Sort;
            InfoSend.Clicked = 1;
        }
        if((BtnSend=GameObject.Find("USEBtn").GetComponent<UseItemBtn>()))
        {
            BtnSend.ID = ItemId;
            BtnSend.Type = Sort;
        }
    }
}
