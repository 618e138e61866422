/*
 * Deals ShieldDamage to the hero every SecForHit seconds while the hero stays inside this object's
 * trigger. A looping coroutine checks the InFog flag, which the trigger callbacks set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyShield : MonoBehaviour
{
    public int ShieldDamage = 5;
    int InFog = 0;
    public float SecForHit = 1;

    // Start is called before the first frame update
    void Start()
    {

        StartCoroutine(Attack());
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Hero")
        {
            InFog = 1;
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Hero")
        {
            InFog = 0;
        }
    }

    IEnumerator Attack()
    {


        while (true)
        {
            if (InFog == 1)
            {
                GameObject.FindGameObjectWithTag("Hero").GetComponent<BattleStats>().OnHitTaken(ShieldDamage);
            }

            // The flag is checked only once per wait, so the first hit can come up to SecForHit
            // seconds after the hero enters.
            yield return new WaitForSeconds(SecForHit);
        }
    }
}
