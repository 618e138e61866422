/*
 * On click, saves the hero's Inventory, stores LvlStart as LevelOn and loads that level.
 */
using UnityEngine;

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
