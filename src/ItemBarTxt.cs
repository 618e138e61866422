/*
 * Writes an inventory row's label into its Text: with EquipOrNot 0, the parent ItemBar's count and
 * name, refreshed every frame; with 1, the parent BarEquipment's item name. Start fills the name
 * once before the first Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemBarTxt : MonoBehaviour {
    Text Disp;
    public int EquipOrNot;



    void Start() {
        Disp = gameObject.GetComponent<Text>();
        if (EquipOrNot == 0) {
            Disp.text = GetComponentInParent<ItemBar>().ItemName;
            }
        if (EquipOrNot == 1) {
            Disp.text = GetComponentInParent<BarEquipment>().ItemName;
        }
    }
	void Update () {
        if (EquipOrNot == 0) {
            Disp.text = GetComponentInParent<ItemBar>().Quant.ToString() + " " + GetComponentInParent<ItemBar>().ItemName;
        }
        if (EquipOrNot == 1) {
            Disp.text = GetComponentInParent<BarEquipment>().ItemName;
        }
    }
}
