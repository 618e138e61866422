/*
 * A shop NPC toggled by pressing Z while the hero is inside its trigger. Odd presses stop the hero
 * walking and spawn the Menu prefab as the hero's child. Even presses restore walking and destroy
 * that menu.
 */
using UnityEngine;

public class NpcShop : MonoBehaviour {

    private int CanTalk;
    /// <summary>
    /// Counter alternates between 0 and 1; 1 means the shop is open.
    /// </summary>
    private int Counter;
    public GameObject Menu;
    GameObject MenuSave;

    // Use this for initialization
    void Start() {



    }

    // Update is called once per frame
    void Update() {

        if (Input.GetKeyDown("z") & CanTalk == 1)
        {
            Counter = (Counter + 1) % 2;
            if (Counter == 1)
            {
                // Finds the hero by the object name "Hero" rather than by tag.
                GameObject.Find("Hero").GetComponent<Character>().CanWalk = 0;
                ShopOpen();
            }
            else
            {
                GameObject.Find("Hero").GetComponent<Character>().CanWalk = 1;
                ShopClose();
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
    void ShopOpen()
    {
        MenuSave = Instantiate(Menu, GameObject.Find("Hero").transform.position, GameObject.Find("Hero").transform.rotation);
        MenuSave.transform.parent = GameObject.Find("Hero").transform;
    }
    void ShopClose()
    {
        if (MenuSave != null)
        {
            // The null check skips closing when no menu was spawned or when it has already been
            // destroyed elsewhere.
            Destroy(MenuSave);
        }
    }

}
