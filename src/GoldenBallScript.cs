/*
 * Reward orb: when the hero touches it, it adds one item to the hero's Inventory and destroys
 * itself. Item picks the entry. FinalControlerScript sets it.
 */
using UnityEngine;

public class GoldenBallScript : MonoBehaviour {

	public int Item;

	void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Hero") {
            ItemAdd();
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// 0 adds WeaponItems[21]; 1 to 4 add EquipmentItems[21] to [24]. Any other value adds nothing,
    /// yet the orb is still destroyed. The Inventory is taken from the object tagged Hero, not from
    /// the colliding object.
    /// </summary>
    void ItemAdd() {
        if (Item == 0) {
            GameObject.FindGameObjectWithTag("Hero").GetComponent<Inventory>().WeaponItems[21].InBag = GameObject.FindGameObjectWithTag("Hero").GetComponent<Inventory>().WeaponItems[21].InBag + 1;

        }

        if (Item == 1) {
            GameObject.FindGameObjectWithTag("Hero").GetComponent<Inventory>().EquipmentItems[21].InBag = GameObject.FindGameObjectWithTag("Hero").GetComponent<Inventory>().EquipmentItems[21].InBag + 1;

        }

        if (Item == 2) {
            GameObject.FindGameObjectWithTag("Hero").GetComponent<Inventory>().EquipmentItems[22].InBag = GameObject.FindGameObjectWithTag("Hero").GetComponent<Inventory>().EquipmentItems[22].InBag + 1;

        }

        if (Item == 3) {
            GameObject.FindGameObjectWithTag("Hero").GetComponent<Inventory>().EquipmentItems[23].InBag = GameObject.FindGameObjectWithTag("Hero").GetComponent<Inventory>().EquipmentItems[23].InBag + 1;

        }

        if (Item == 4) {
            GameObject.FindGameObjectWithTag("Hero").GetComponent<Inventory>().EquipmentItems[24].InBag = GameObject.FindGameObjectWithTag("Hero").GetComponent<Inventory>().EquipmentItems[24].InBag + 1;
        }
    }

}
