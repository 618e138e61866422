/*
 * On click, loads the scene index Inventory.Save last stored. Uses scene 1 when nothing was stored
 * or the stored value is 0.
 */
using UnityEngine;

public class LoadScene : MonoBehaviour
{
    void OnMouseDown()
    {
        if (PlayerPrefs.GetInt("LoadScene") != 0)
        {
            Application.LoadLevel(PlayerPrefs.GetInt("LoadScene"));
        }
        else
        { 
                    Application.LoadLevel(1);
        }
               
    }
}
