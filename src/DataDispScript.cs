/*
 * Holds the recipe currently selected by ICBarInfo and, on Buy, crafts it from the scrap in the
 * parent Inventory.
 */
using UnityEngine;

public class DataDispScript : MonoBehaviour {

    public int IdItemMake;
    public int WepOrEqu;

    public int IdScrap1;
    public int Q1;
    public int IdScrap2;
    public int Q2;
    public int IdScrap3;
    public int Q3;
    public int IdScrap4;
    public int Q4;


    public void Buy()
    {
        Inventory ivn = GetComponentInParent<Inventory>();
        // All four scrap checks must pass before anything is deducted, so a craft that cannot be
        // paid for changes nothing; a slot with Q 0 passes whenever its count is at least zero and
        // deducts nothing.
        if (ivn.ScrapItems[IdScrap1].InBag >= Q1 & ivn.ScrapItems[IdScrap2].InBag>= Q2 &
            ivn.ScrapItems[IdScrap3].InBag>= Q3 & ivn.ScrapItems[IdScrap4].InBag>= Q4)
        {
            ivn.ScrapItems[IdScrap1].InBag = ivn.ScrapItems[IdScrap1].InBag - Q1;
            ivn.ScrapItems[IdScrap2].InBag = ivn.ScrapItems[IdScrap2].InBag - Q2;
            ivn.ScrapItems[IdScrap3].InBag = ivn.ScrapItems[IdScrap3].InBag - Q3;
            ivn.ScrapItems[IdScrap4].InBag = ivn.ScrapItems[IdScrap4].InBag - Q4;
            // WepOrEqu 0 adds a weapon and 1 adds equipment; other values consume the scrap
            // without adding an item.
            if (WepOrEqu == 0)
            {
                ivn.WeaponItems[IdItemMake].InBag++;
            }
            if (WepOrEqu == 1)
            {
                ivn.EquipmentItems[IdItemMake].InBag++;
            }
        }
    }

}
