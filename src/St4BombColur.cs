/*
 * Blinks the White and Black objects while the hero is inside the trigger, showing White for Wait
 * seconds and then Black for Wait seconds. Otherwise it shows White and checks again every Wait/2
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class St4BombColur : MonoBehaviour {

	private int Wait=2;
	private int CanAttack;

	public GameObject White;
	public GameObject Black;

	// Use this for initialization
	void Start () {
		StartCoroutine (St4Colur ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator St4Colur(){

		while(true){
			// A blink cycle that has started runs to its end even if the hero leaves partway
			// through.
			if(CanAttack==1){
				White.SetActive(true);
				Black.SetActive(false);
				yield return new WaitForSeconds(Wait);
				White.SetActive(false);
				Black.SetActive(true);
				yield return new WaitForSeconds(Wait);
			}else{
				White.SetActive(true);
				Black.SetActive(false);
				// Wait/2 is integer division, so with Wait 2 this is 1 second.
				yield return new WaitForSeconds(Wait/2);
			}
		}
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Hero") {
			CanAttack=1;
		}
	}
	void OnTriggerExit2D(Collider2D other){
		if (other.tag == "Hero") {
			CanAttack=0;
		}
	}

}
