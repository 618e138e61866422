/*
 * Cycles a trap. Each cycle sets the animator's Attack to 1 and spawns a Primer linked back to
 * this object, with the parent EnemyBattle's Atk as its damage. After Wait seconds it resets the
 * animation, destroys that Primer and rests for twice Wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RockPrime : MonoBehaviour
{
    public int Primed;
    public GameObject Primer;
    Animator animator;
    public float Wait = 5;


    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
        StartCoroutine(Prime());
    }
    IEnumerator Prime()
    {
        while (true)
        {
            animator.SetInteger("Attack", 1);
            Primed = 1;
            GameObject Placer = Instantiate(Primer, gameObject.transform.position, gameObject.transform.rotation);
            // Setting RockP arms the Primer. If this rock is destroyed while the Primer exists,
            // the Primer deals its Damage to a hero inside it.
            Placer.GetComponent<Primer>().RockP = gameObject;
            Placer.GetComponent<Primer>().Damage = gameObject.GetComponentInParent<EnemyBattle>().Atk;
            yield return new WaitForSeconds(Wait);
            
            animator.SetInteger("Attack", 0);
            Primed = 0;
            Destroy(Placer);
            // With Wait 5, each cycle is 5 s primed and 10 s idle.
            yield return new WaitForSeconds(Wait*2);


        }
    }
}
