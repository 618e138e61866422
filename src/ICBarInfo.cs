/*
 * A clickable recipe row in the crafting menu. Start looks up the product's name in the hero's
 * Inventory for ICBarText to show. A click copies the whole recipe into the hero's child
 * DataDispScript, where TextDataDisp displays it and Buy crafts it.
 */
using UnityEngine;

public class ICBarInfo : MonoBehaviour {

    public int IdItemMake;
    public int WepOrEqu;

    public int Scrap1;
    public int Q1;
    public int Scrap2;
    public int Q2;
    public int Scrap3;
    public int Q3;
    public int Scrap4;
    public int Q4;

    public Inventory Ivn;
    public string  ItemName=string.Empty;

    void Start(){
        Ivn = GameObject.FindGameObjectWithTag("Hero").GetComponent<Inventory>();
        // WepOrEqu 0 reads WeaponItems and 1 reads EquipmentItems; any other value leaves ItemName
        // empty.
        if (WepOrEqu == 0)
        {
            ItemName = Ivn.WeaponItems[IdItemMake].ItemName;
        }
        else if (WepOrEqu == 1)
        {
            ItemName = Ivn.EquipmentItems[IdItemMake].ItemName;
        }
    }


    void OnMouseDown()
    {       
            DataDispScript DDS= GameObject.FindGameObjectWithTag("Hero").GetComponentInChildren<DataDispScript>();
            DDS.IdScrap1= Scrap1;
            DDS.IdScrap2= Scrap2;
            DDS.IdScrap3= Scrap3;
            DDS.IdScrap4 = Scrap4;
            DDS.Q1 = Q1;
            DDS.Q2 = Q2;
            DDS.Q3 = Q3;
            DDS.Q4 = Q4;
            DDS.WepOrEqu= WepOrEqu;
            DDS.IdItemMake = IdItemMake;
        
    }

}
