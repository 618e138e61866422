/*
 * Builds the crafting detail text every frame from the recipe selected in the parent
 * DataDispScript and the counts in the parent Inventory. It shows the product name and how many
 * are owned, then a required line and an owned line for each nonzero scrap slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextDataDisp : MonoBehaviour {

    private Text Disp;
    private DataDispScript DDS;
    private Inventory Ivn;

    /// <summary>
    /// Str is started afresh only by the product branches below; the scrap lines are appended to
    /// it.
    /// </summary>
    string Str= string.Empty;


    // Use this for initialization
    void Start () {
        Disp = GetComponent<Text>();
        DDS = GetComponentInParent<DataDispScript>();
        Ivn = GetComponentInParent<Inventory>();
    }
	
	// Update is called once per frame
	void Update () {
        // IdItemMake 0 means no recipe has been chosen yet, and the text keeps whatever it last
        // showed.
        if (DDS.IdItemMake != 0)
        {
            if (DDS.WepOrEqu == 0)
            {
                Str = "Item: " + Ivn.WeaponItems[DDS.IdItemMake].ItemName + "\n";
                Str = Str+ "Have: " + Ivn.WeaponItems[DDS.IdItemMake].InBag.ToString() + "\n";
            }
            if (DDS.WepOrEqu == 1)
            {
                Str = "Item: " + Ivn.EquipmentItems[DDS.IdItemMake].ItemName + "\n";
                Str = Str + "Have: " + Ivn.EquipmentItems[DDS.IdItemMake].InBag.ToString() + "\n";
            }

            // Scrap id 0 marks an unused slot, which adds no lines.
            if (DDS.IdScrap1 != 0)
            {
                // With Q1 at 3 and one owned, this adds "Require: 3  " followed by the scrap name,
                // then "Have: 1".
                Str = Str + "Require: " + DDS.Q1.ToString() + "  " + Ivn.ScrapItems[DDS.IdScrap1].ItemName + "\n";
                Str = Str + "Have: " + Ivn.ScrapItems[DDS.IdScrap1].InBag.ToString() + "\n";
            }
            if (DDS.IdScrap2 != 0)
            {
                Str = Str + "Require: " + DDS.Q2.ToString() + "  " + Ivn.ScrapItems[DDS.IdScrap2].ItemName + "\n";
                Str = Str + "Have: " + Ivn.ScrapItems[DDS.IdScrap2].InBag.ToString() + "\n";
            }
            if (DDS.IdScrap3 != 0)
            {
                Str = Str + "Require: " + DDS.Q3.ToString() + "  " + Ivn.ScrapItems[DDS.IdScrap3].ItemName + "\n";
                Str = Str + "Have: " + Ivn.ScrapItems[DDS.IdScrap3].InBag.ToString() + "\n";
            }
            if (DDS.IdScrap4 != 0)
            {
                Str = Str + "Require: " + DDS.Q4.ToString() + "  " + Ivn.ScrapItems[DDS.IdScrap4].ItemName + "\n";
                Str = Str + "Have: " + Ivn.ScrapItems[DDS.IdScrap4].InBag.ToString() + "\n";
            }
            Disp.text = Str;
        }

    }
}
