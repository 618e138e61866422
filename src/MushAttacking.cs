/*
 * Runs two independent attack loops while the hero is inside this object's trigger. Attack spawns
 * four Bombs, 6 units out on each axis, every AttackSpeed seconds. FogAttack raises Attacking for
 * AttackSpeed seconds as a wind-up, then spawns a Fog at this object's position. Both coroutines
 * read the CanAttack flag set by the trigger callbacks, and both parent their spawns to this
 * object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MushAttacking : MonoBehaviour
{
    /// <summary>
    /// Starts at 1, before any wind-up has run. FogAttack then sets it to 1 during each wind-up and
    /// to 0 once the fog spawns.
    /// </summary>
    public int Attacking = 1;
    int CanAttack = 0;
    public GameObject Bomb;
    public GameObject Fog;

    // Start is called before the first frame update
    void Start()
    {

        StartCoroutine(Attack());
        StartCoroutine(FogAttack());
    }

    public int AttackSpeed = 4;

    IEnumerator Attack()
    {


        while (true)
        {
            if (CanAttack == 1)
            {
                Instantiate(Bomb, new Vector2(gameObject.transform.position.x + 6, gameObject.transform.position.y), gameObject.transform.rotation).transform.parent = gameObject.transform;
                Instantiate(Bomb, new Vector2(gameObject.transform.position.x - 6, gameObject.transform.position.y), gameObject.transform.rotation).transform.parent = gameObject.transform;
                Instantiate(Bomb, new Vector2(gameObject.transform.position.x, gameObject.transform.position.y + 6), gameObject.transform.rotation).transform.parent = gameObject.transform;
                Instantiate(Bomb, new Vector2(gameObject.transform.position.x, gameObject.transform.position.y - 6), gameObject.transform.rotation).transform.parent = gameObject.transform;
            }
            

            yield return new WaitForSeconds(AttackSpeed);
        }
    }
    IEnumerator FogAttack()
    {


        while (true)
        {
            if (CanAttack == 1)
            {
                Attacking = 1;
                yield return new WaitForSeconds(AttackSpeed);
                Attacking = 0;
                Instantiate(Fog, new Vector2(gameObject.transform.position.x, gameObject.transform.position.y), gameObject.transform.rotation).transform.parent = gameObject.transform;
            }
            

            // With AttackSpeed 4, a fog cycle is a 4 s wind-up plus a 16 s wait, so fog comes
            // about every 20 s while bombs come every 4 s. When the hero is away, this loop
            // rechecks only every 16 s.
            yield return new WaitForSeconds(AttackSpeed * 4);
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Hero")
        {
            CanAttack = 1;
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Hero")
        {
            CanAttack = 0;
        }
    }
}
