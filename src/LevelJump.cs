/*
 * A teleporter that loads scene LvlTwo on hero contact once the PlayerPrefs value Kc reaches this
 * object's Kc threshold; when unlocked, it also removes RedOrb at start.
 */
using UnityEngine;

public class LevelJump : MonoBehaviour {

	public int CanTeli;
	public int LvlTwo;
	public int Kc;

    public GameObject RedOrb;
    	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("Kc") >= Kc) {
			CanTeli = 1;
			Destroy (RedOrb);
		}
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Hero") {
			if(CanTeli == 1){
				Application.LoadLevel(LvlTwo);
			}
		}
	}

}
