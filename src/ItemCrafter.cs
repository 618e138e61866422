using UnityEngine;

/// <summary>
/// Opens the crafting menu when Character.zPlacer is 1 while the hero is inside this trigger.
/// </summary>
public class ItemCrafter : MonoBehaviour {
	

    int CanTalk = 0;
    public GameObject Menu;
	GameObject MenuSave;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (GameObject.FindGameObjectWithTag ("Hero") != null) {
			// CanTalk is set by the hero entering and cleared by the hero leaving.
			if (GameObject.FindGameObjectWithTag ("Hero").GetComponent<Character> ().zPlacer == 1 & CanTalk == 1) {
				// CanWalk is cleared before the menu is made, so it is built once. It stays 0
				// until MenuClose sets it back.
				if (GameObject.FindGameObjectWithTag ("Hero").GetComponent<Character> ().CanWalk == 1) {	
					GameObject.FindGameObjectWithTag ("Hero").GetComponent<Character> ().CanWalk = 0;
					LoadMenu ();
				}
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Hero") {
			CanTalk = 1;
		}
	}
	void OnTriggerExit2D(Collider2D other){
		if (other.tag == "Hero") {
			CanTalk = 0;
		}
	}
	void LoadMenu(){
		MenuSave = Instantiate (Menu, GameObject.FindGameObjectWithTag ("Hero").transform.position, GameObject.FindGameObjectWithTag ("Hero").transform.rotation);
        // Parenting to the hero lets menu scripts reach the hero's Inventory through
        // GetComponentInParent.
        MenuSave.transform.parent = GameObject.FindGameObjectWithTag("Hero").transform;

    }
	void DeLoadMenu(){
		if (MenuSave != null) {
			Destroy (MenuSave);
		}

	}
}
