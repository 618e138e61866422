/*
 * A chest the hero opens by having Character.zPlacer at 1 while inside its trigger. The first such
 * frame shows the Talk bubble, stops the hero walking and writes a found-item message into
 * ItemText. The next frame where the condition still holds lets the hero walk again, adds
 * NumberOfItems to the chosen inventory list and destroys the chest.
 */
using UnityEngine;

public class Chest : MonoBehaviour {
	
    GameObject SpeachBubble;
    private int CanTalk;
    public int ItemId;
	/// <summary>
	/// ConsumOrEqu 0 picks ConsumableItems, and any other value picks EquipmentItems.
	/// </summary>
	public int ConsumOrEqu;
	/// <summary>
	/// ChestTxt reads this every frame; it is overwritten with the found-item message before the
	/// bubble appears.
	/// </summary>
	public string ItemText="Potion";
	public int NumberOfItems=1;





    // Use this for initialization
    void Start () {
        // The bubble is this chest's own child named Talk, found active or not, and hidden.
        if (SpeachBubble = transform.Find("Talk").gameObject)
            SpeachBubble.SetActive(false);

    }


    /// <summary>
    /// Counter 0 means the message has not been shown yet; once it is 1, the next qualifying frame
    /// hands over the items.
    /// </summary>
    int Counter=0;

    // Update is called once per frame
    void Update () {

		if (GameObject.FindGameObjectWithTag ("Hero") != null) {
			// CanTalk is set while the hero is in the trigger.
			if (GameObject.FindGameObjectWithTag ("Hero").GetComponent<Character> ().zPlacer == 1 & CanTalk == 1) {
				if (Counter == 0) {
					Counter++;
					SpeachBubble.SetActive (true);
						GameObject.FindGameObjectWithTag ("Hero").GetComponent<Character> ().CanWalk = 0;
					if (ConsumOrEqu == 0) {
						ItemText = "You found " + NumberOfItems.ToString () + " " + GameObject.FindGameObjectWithTag ("Hero").GetComponent<Inventory> ().ConsumableItems [ItemId].ItemName;
					} else {
						ItemText = "You found " + NumberOfItems.ToString () + " " + GameObject.FindGameObjectWithTag ("Hero").GetComponent<Inventory> ().EquipmentItems [ItemId].ItemName;
					}
				} else {
						GameObject.FindGameObjectWithTag ("Hero").GetComponent<Character> ().CanWalk = 1;
					if (ConsumOrEqu == 0) {
						GameObject.FindGameObjectWithTag ("Hero").GetComponent<Inventory> ().ConsumableItems [ItemId].InBag = 
                        GameObject.FindGameObjectWithTag ("Hero").GetComponent<Inventory> ().ConsumableItems [ItemId].InBag+ NumberOfItems;
					} else {
						GameObject.FindGameObjectWithTag ("Hero").GetComponent<Inventory> ().EquipmentItems[ItemId].InBag = 
                        GameObject.FindGameObjectWithTag ("Hero").GetComponent<Inventory> ().EquipmentItems[ItemId].InBag+ NumberOfItems;
					}
					// Destroying the chest ends the sequence, so the items are added once.
					Destroy (gameObject);
				}
			}
		}
	}





    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Hero")
        {
            CanTalk = 1;
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Hero")
        {
            CanTalk = 0;
        }
    }


}
