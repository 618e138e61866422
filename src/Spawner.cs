using UnityEngine;

public class Spawner : MonoBehaviour {


    public GameObject Hero;

	// Use this for initialization
	void Start () {
	    // A hero is spawned only when no Hero-tagged object exists, so there is never a second
	    // one.
	    if (GameObject.FindGameObjectWithTag("Hero") == null)
        {
            Instantiate(Hero, gameObject.transform.position, gameObject.transform.rotation).transform.parent = gameObject.transform;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
