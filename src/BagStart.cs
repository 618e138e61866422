/*
 * Swaps the bag menu's content panel for the chosen tab. Each call destroys the current child
 * panel, then instantiates the tab's prefab at this object's position and parents it here.
 * Character.Inventory calls StartUp once after spawning the menu, so the bag always opens on the
 * consumables tab.
 */
using UnityEngine;
using System;

public class BagStart : MonoBehaviour
{
    public GameObject ConsumePrefab;
    public GameObject ItemsPrefab;
    public GameObject EquipmentPrefab;
    public GameObject ScrapPrefab;
    private GameObject PlaceHolder;

    public void StartUp()
    {
        Sorter(0);
    }

    void Update()
    {
   
    }

    /// <summary>
    /// Tabs are 0 consumables, 1 items, 2 equipment and 3 scrap. Any other value leaves the current
    /// panel in place.
    /// </summary>
    public void Sorter(int i)
    {
        if (i==0)
        {
            Destroy(PlaceHolder);
            PlaceHolder = Instantiate(ConsumePrefab, gameObject.transform.position, gameObject.transform.rotation);
            PlaceHolder.transform.parent = gameObject.transform;
            // Sel tells the shared SubMenuConsum panel which list to show; tab 3 below passes Sel
            // 2.
            PlaceHolder.GetComponent<SubMenuConsum>().Sel = 0;
        }
        if (i==1)
        {
            Destroy(PlaceHolder);
            PlaceHolder = Instantiate(ItemsPrefab, gameObject.transform.position, gameObject.transform.rotation);
            PlaceHolder.transform.parent = gameObject.transform;
            PlaceHolder.GetComponent<SubMenuConsum>().Sel = 1;
        }
        if(i==2)
        {
            Destroy(PlaceHolder);
            PlaceHolder = Instantiate(EquipmentPrefab, gameObject.transform.position, gameObject.transform.rotation);
            PlaceHolder.transform.parent = gameObject.transform;
            // The equipment tab sets no Sel. Instead it switches the hero's InfoText to Type 4, so
            // the box shows stat totals.
            GameObject.FindGameObjectWithTag("Hero").GetComponentInChildren<InfoText>().Type = 4;
            GameObject.FindGameObjectWithTag("Hero").GetComponentInChildren<InfoText>().Clicked = 1;
        }
        if (i == 3)
        {
            Destroy(PlaceHolder);
            PlaceHolder = Instantiate(ScrapPrefab, gameObject.transform.position, gameObject.transform.rotation);
            PlaceHolder.transform.parent = gameObject.transform;
            PlaceHolder.GetComponent<SubMenuConsum>().Sel = 2;
        }
    }

   
}
