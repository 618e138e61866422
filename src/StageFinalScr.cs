/*
 * Stage exit: once no object tagged Enemy remains, the hero's touch raises the saved final clear
 * count, saves the inventory and loads LevelOn.
 */
using UnityEngine;

public class StageFinalScr : MonoBehaviour {
    public int LevelOn;
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Hero" && GameObject.FindGameObjectWithTag("Enemy") == null) {

            PlayerPrefs.SetInt("FinalKc", PlayerPrefs.GetInt("FinalKc")+1);


                GameObject.FindGameObjectWithTag("Hero").GetComponent<Inventory>().Save();

                PlayerPrefs.SetInt("LevelOn", LevelOn);

                Application.LoadLevel(LevelOn);
        }
           
    }
    
}
