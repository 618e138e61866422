/*
 * On click, saves the Inventory found above it; SaveOrTeli 1 also stores LevelOn 1 and loads level
 * 1; other values do nothing.
 */
using UnityEngine;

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
