/*
 * Spawns a boss as a child of this object unless the saved "Kc" count already reaches BossLvl, in
 * which case the boss exit opens at once. Update waits for the spawned boss to be destroyed, then
 * raises "Kc" by one and sets CanPass on the object tagged BossExit. Pressing P resets the saved
 * count to 0.
 */
using UnityEngine;


public class BossSpawnControler : MonoBehaviour {
    public int Kc;
    int BossExist;
    public GameObject Boss;
    GameObject BossHolder;
    int Count;
    public int BossLvl = 1;

    // Use this for initialization
    void Start () {
        if (PlayerPrefs.GetInt("Kc") < BossLvl) {
            BossExist = 1;
            BossHolder = Instantiate(Boss, gameObject.transform.position, gameObject.transform.rotation);
            BossHolder.transform.parent = gameObject.transform;
            
        }
        else{
            Kc = BossLvl;
            DoorOpen();
        }
	}

	void Update () {
        // BossHolder turns null once the boss is destroyed; Count makes the save and door opening
        // happen in one frame only.
        if (BossExist == 1 && BossHolder == null && Count == 0) {

            PlayerPrefs.SetInt("Kc", PlayerPrefs.GetInt("Kc") + 1);
            DoorOpen();
            Count++;
        }

        if (Input.GetKeyDown("p"))
        {
            PlayerPrefs.SetInt("Kc", 0);
        }
    }
    void DoorOpen() {
        GameObject.FindGameObjectWithTag("BossExit").GetComponent<BossExit>().CanPass = 1;
    }
}
