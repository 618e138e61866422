/*
 * Runs a goblin's ranged attack. While the hero is inside this object's trigger, a looping
 * coroutine raises Attacking for a short wind-up and then spawns four Pit objects around the
 * goblin. The trigger callbacks set CanAttack here and also set AtkRange on the GoblinRun found in
 * a parent, which stops that script chasing while the hero is in range.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AttackGoblin : MonoBehaviour
{

    /// <summary>
    /// 1 while the hero is inside the trigger, 0 otherwise. The coroutine reads it only at the top
    /// of each loop.
    /// </summary>
    int CanAttack = 0;
    /// <summary>
    /// Set to 1 during the wind-up and back to 0 just before the pits spawn.
    /// </summary>
    public int Attacking = 0;
    public GameObject Pit;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Attack());
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// With the default 3, the wind-up is 3 / 5 = 0.6 s and the loop then waits another 3 s, so
    /// attacks repeat about every 3.6 s.
    /// </summary>
    public float AttackSpeed = 3;
    IEnumerator Attack()
    {


        while (true)
        {
            if (CanAttack == 1)
            { 
                
                Attacking = 1;
                yield return new WaitForSeconds(AttackSpeed / 5);
                Attacking = 0;
                // The four pits sit 2.2 units to the right, left, above and below, parented to the
                // goblin so they move with it.
                Instantiate(Pit, new Vector2(transform.position.x + 2.2f, transform.position.y), gameObject.transform.rotation).transform.parent = gameObject.transform;
                Instantiate(Pit, new Vector2(transform.position.x - 2.2f, transform.position.y), gameObject.transform.rotation).transform.parent = gameObject.transform;
                Instantiate(Pit, new Vector2(transform.position.x , transform.position.y + 2.2f), gameObject.transform.rotation).transform.parent = gameObject.transform;
                Instantiate(Pit, new Vector2(transform.position.x, transform.position.y - 2.2f), gameObject.transform.rotation).transform.parent = gameObject.transform;
            }
            
            yield return new WaitForSeconds(AttackSpeed);
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Hero")
        {
            CanAttack = 1;
            GetComponentInParent<GoblinRun>().AtkRange = 1;

        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Hero")
        {
            CanAttack = 0;
            GetComponentInParent<GoblinRun>().AtkRange = 0;
        }
    }
}
