using UnityEngine;

public class ONClICKRed : MonoBehaviour {
    public GameObject ExitMenu;
    GameObject Placer;
    void OnMouseDown()
    {
        // The new menu is placed at the hero and made its child, so it moves with the hero.
        Placer = (GameObject)Instantiate(ExitMenu, GameObject.FindGameObjectWithTag("Hero").transform.position, GameObject.FindGameObjectWithTag("Hero").transform.rotation);
        Placer.transform.parent = GameObject.FindGameObjectWithTag("Hero").transform;
    }
}
public class SaveAndTeli : MonoBehaviour {

    public int SaveOrTeli;//0 save, 1 teli

void OnMouseDown()
    {
        if (SaveOrTeli == 0) {
            GetComponentInParent<Inventory>().Save();
        } else if (SaveOrTeli == 1) {
            GetComponentInParent<Inventory>().Save();
            PlayerPrefs.SetInt("LevelOn", 1);
            Application.LoadLevel(1);
        }
    }
}
/// <summary>
/// Saves the inventory, then stores LvlStart as LevelOn before loading it, so the save is written
/// before the scene changes.
/// </summary>
public class Teli : MonoBehaviour
{
    public int LvlStart = 1;
    void OnMouseDown()
    {

        GameObject.FindGameObjectWithTag("Hero").GetComponent<Inventory>().Save();

        PlayerPrefs.SetInt("LevelOn", LvlStart);
        Application.LoadLevel(LvlStart);
    }
}
