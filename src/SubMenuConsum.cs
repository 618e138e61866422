/*
 * Builds one page of an item menu. Start looks up the hero's Inventory and adds one child bar for
 * each entry whose InBag count is not 0. Sel picks the page: 0 lists consumables, 1 lists weapons
 * and then equipment, and 2 lists scrap. Each bar gets its array index as ItemId and a Sort code
 * naming the array. Update keeps the menu from sliding below y 0.
 */
using UnityEngine;

public class SubMenuConsum : MonoBehaviour {


    public Inventory Ch;
    public GameObject Bar;

    private GameObject BarMove;
    public int Sel;


    void Start() {
        
        int Rows = 0;
        Ch = GameObject.FindGameObjectWithTag("Hero").GetComponent<Inventory>();

        if (Sel == 0) {
            for (int i = 0; i < Ch.ConsumableItems.Length; i++) {
                if (Ch.ConsumableItems[i].InBag != 0) {
                    // Rows is raised before placing, so the first bar sits 3 units above this
                    // object and each next one 2.5 lower, offset 5 to the left.
                    Rows++;
                    BarMove = Instantiate(Bar, new Vector3(gameObject.transform.position.x - 5, 

                        gameObject.transform.position.y + 5.5f - Rows * 2.5f, gameObject.transform.position.z), gameObject.transform.rotation);
                    BarMove.transform.parent = gameObject.transform;
                    BarMove.GetComponent<ItemBar>().ItemId = i;
                    BarMove.GetComponent<ItemBar>().Sort = Sel;
                }
            }
        }

        if (Sel == 1) {
            for (int i = 0; i < Ch.WeaponItems.Length; i++) {
                if (Ch.WeaponItems[i].InBag != 0) {
                    Rows++;
                    BarMove = Instantiate(Bar, new Vector3(gameObject.transform.position.x - 5, gameObject.transform.position.y + 5.5f - Rows * 2.5f, gameObject.transform.position.z), gameObject.transform.rotation);
                    BarMove.transform.parent = gameObject.transform;
                    BarMove.GetComponent<ItemBar>().ItemId = i;
                    // Weapon bars get Sort 3 and equipment bars Sort 1, so a bar's ItemId can be
                    // read against the right array; consumables get 0 and scrap 2.
                    BarMove.GetComponent<ItemBar>().Sort = Sel + 2;
                }
            }

            for (int i = 0; i < Ch.EquipmentItems.Length; i++) {
                if (Ch.EquipmentItems[i].InBag != 0) {
                    Rows++;
                    BarMove = Instantiate(Bar, new Vector3(gameObject.transform.position.x - 5, gameObject.transform.position.y + 5.5f - Rows * 2.5f, gameObject.transform.position.z), gameObject.transform.rotation);
                    BarMove.transform.parent = gameObject.transform;
                    BarMove.GetComponent<ItemBar>().ItemId = i;
                    BarMove.GetComponent<ItemBar>().Sort = Sel;
                }
            }
        }


        if (Sel == 2) {
            for (int i = 0; i < Ch.ScrapItems.Length; i++) {
                if (Ch.ScrapItems[i].InBag != 0) {
                    Rows++;
                    BarMove = Instantiate(Bar, new Vector3(gameObject.transform.position.x - 5, gameObject.transform.position.y + 5.5f - Rows * 2.5f, gameObject.transform.position.z), gameObject.transform.rotation);
                    BarMove.transform.parent = gameObject.transform;
                    BarMove.GetComponent<ItemBar>().ItemId = i;
                    BarMove.GetComponent<ItemBar>().Sort = Sel;
                }

            }
        }
    }
	void Update () {

        // Once the menu drops below y 0, its velocity is zeroed and y is pinned back to 0, so it
        // stops there.
        if (transform.position.y < 0 ) {
            GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            Vector3 FixPosition = transform.position;
            FixPosition.Set(transform.position.x, 0, transform.position.z);
            transform.position = FixPosition;
        }
		
	}
}
