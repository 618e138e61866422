/*
 * Fires Bomb prefabs from a point offset from this object while the hero is inside its trigger,
 * driven by one endless coroutine started in Start.
 */
using UnityEngine;
using System.Collections;

public class Stage4Gun : MonoBehaviour {

	private int CanAttack;
	public float AttackSpeed = 1;
	public int Reload = 50;
	public int ReloadTimeMulti = 30;
	private int Counter;

    public GameObject Bomb;
    public float OffSetx;
    public float Offsety;


	// Use this for initialization
	void Start () {
		StartCoroutine (Attack ());
	}
	
	// Update is called once per frame
	void Update () {
	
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

    IEnumerator Attack()
    {
        while (true)
        {
			if(CanAttack==1){
	            // Each shot is followed by two AttackSpeed waits, this one and the one at the end
	            // of the loop; after Reload+1 shots Counter resets and an extra
	            // AttackSpeed*ReloadTimeMulti pause runs, e.g. 51 shots then 30 seconds with the
	            // defaults.
	            Instantiate(Bomb, new Vector2(gameObject.transform.position.x + OffSetx, gameObject.transform.position.y +Offsety),gameObject.transform.rotation);
	            yield return new WaitForSeconds(AttackSpeed);
	            Counter++;
	            if (Counter > Reload)
	            {
	                Counter = 0;
	                yield return new WaitForSeconds(AttackSpeed * ReloadTimeMulti);
	            }
			}
            // When the hero is not inside, this is the only wait, so the check repeats every
            // AttackSpeed seconds.
            yield return new WaitForSeconds(AttackSpeed);
        }
    }

}
