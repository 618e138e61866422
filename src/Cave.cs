/*
 * When the hero touches it, it saves the hero's Inventory, stores LevelOn in PlayerPrefs, then
 * loads that scene index.
 */
using UnityEngine;

public class Cave : MonoBehaviour {

	public int LevelOn;

	void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.tag == "Hero") {
			GameObject.FindGameObjectWithTag ("Hero").GetComponent<Inventory>().Save();
			PlayerPrefs.SetInt("LevelOn",LevelOn);
			Application.LoadLevel(LevelOn);
		}
	}
}
