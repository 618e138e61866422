/*
 * Tracks an enemy's health. IfHit subtracts the damage above Defence, and at zero or below it
 * rolls up to three scrap drops into a spawned Orb before destroying the enemy.
 */
using UnityEngine;

public class EnemyBattle : MonoBehaviour
{

    public int HpBase = 100;
    public int Hp = 100;
    public int Atk = 10;
    public int Defence;
    public int Drop1Id;
    public int Drop1Percent;
    public int Drop2Id;
    public int Drop2Percent;
    public int Drop3Id;
    public int Drop3Percent;
    public GameObject Orb;


    void Start()
    {
        // EnemyLifeBar divides Hp by HpBase, so HpBase takes the starting Hp set in the inspector.
        HpBase = Hp;
    }

    void Update()
    {

    }
    public void IfHit(int Damage)
    {
        // Damage at or below Defence deals nothing; for example, 15 against Defence 10 removes 5.
        if (Damage - Defence > 0)
        {
            Hp = Hp - (Damage - Defence);
        }
        if (Hp <= 0)
        {
			ItemRoll();
            Destroy(gameObject);

        }
    }
	void ItemRoll(){
		int Rolled= 0;
		int Id1=0;
		int Id2=0;
		int Id3=0;
		// An id of 0 means that slot has no drop, which matches Orb skipping zero ids.
		if (Drop1Id > 0){
			// Random.Range(int,int) excludes its maximum, so the roll is 1 to 99; with
			// Drop1Percent 30 it passes on 70 to 99, which is 30 of 99 values.
			if (Random.Range (1, 100) >= 100-Drop1Percent){
				Rolled=1;
				Id1=Drop1Id;
			}
		}if (Drop2Id > 0){
			if (Random.Range (1, 100) >= 100-Drop2Percent){
				Rolled=1;
				Id2=Drop2Id;
			}
		}
		if (Drop3Id > 0){
			if (Random.Range (1, 100) >= 100-Drop3Percent){
				Rolled=1;
				Id3=Drop3Id;
			}
		}

		// An Orb is spawned only if at least one slot rolled; slots that missed keep id 0.
		if (Rolled==1) {
			GameObject HeldOrb = Instantiate (Orb, gameObject.transform.position, gameObject.transform.rotation);
			HeldOrb.GetComponent<Orb>().Id1=Id1;
			HeldOrb.GetComponent<Orb>().Id2=Id2;
			HeldOrb.GetComponent<Orb>().Id3=Id3;
		}

	}
}
