/*
 * A drop pickup: touching the hero adds one of each nonzero scrap id, Id1 to Id3, to the hero's
 * ScrapItems and then destroys the orb.
 */
using UnityEngine;

public class Orb : MonoBehaviour {

	public int Id1;
	public int Id2;
	public int Id3;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.tag == "Hero") {
				// Id 0 marks an empty slot, as EnemyBattle.ItemRoll leaves it when a roll misses.
				if(Id1!=0){
					GameObject.FindGameObjectWithTag ("Hero").GetComponent<Inventory> ().ScrapItems [Id1].InBag++;
				}
				if(Id2!=0){
					GameObject.FindGameObjectWithTag ("Hero").GetComponent<Inventory> ().ScrapItems [Id2].InBag++;
				}
				if(Id3!=0){
					GameObject.FindGameObjectWithTag ("Hero").GetComponent<Inventory> ().ScrapItems [Id3].InBag++;
				}
			Destroy(gameObject);
		}
	}
}
