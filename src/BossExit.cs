using UnityEngine;


public class BossExit : MonoBehaviour {
    public int CanPass;
    public int LevelOn;

   
    /// <summary>
    /// Only the hero's contact while CanPass is 1 moves on; the level is saved before the scene
    /// loads.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (CanPass == 1 && collision.gameObject.tag == "Hero")
        {
            PlayerPrefs.SetInt("LevelOn", LevelOn);
            GameObject.FindGameObjectWithTag("Hero").GetComponent<Inventory>().Save();
            Application.LoadLevel(LevelOn);
        }
    }
}
