/*
 * Clicking destroys this object and lets the hero walk again.
 */
using UnityEngine;

public class MenuClose: MonoBehaviour {

	void OnMouseDown(){
        Destroy(gameObject);
		GameObject.FindGameObjectWithTag ("Hero").GetComponent<Character> ().CanWalk = 1;
    }

}
