/*
 * Drives a melee swing. While the hero is inside this object's trigger, a looping coroutine raises
 * IsAttack for AttackWarning seconds, then spawns a Club two units out on whichever side the hero
 * is on, parented to this object. The trigger callbacks toggle CanAttack, which the coroutine
 * checks once per loop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlueSkelAttack : MonoBehaviour
{

    int CanAttack = 0;
    public int IsAttack = 0;
    public GameObject Club;
    public float AttackWarning = 0.2f;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Attack());
    }

    // Update is called once per frame
    void Update()
    {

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
    /// <summary>
    /// Whole seconds between checks. With the defaults, a swing cycle takes 0.2 + 3 = 3.2 s.
    /// </summary>
    public int AttackSpeed = 3;
    IEnumerator Attack()
    {


        while (true)
        {
            if (CanAttack == 1)
            {
                IsAttack = 1;
                yield return new WaitForSeconds(AttackWarning);
                IsAttack = 0;
                // The hero's side is read after the warning, so it reflects where the hero moved
                // during the wind-up. An equal x counts as the left side.
                if (GameObject.FindGameObjectWithTag("Hero").transform.position.x > transform.position.x)
                {
                    Instantiate(Club, new Vector2(gameObject.transform.position.x + 2, gameObject.transform.position.y), gameObject.transform.rotation).transform.parent = gameObject.transform;
                }
                else
                {
                    Instantiate(Club, new Vector2(gameObject.transform.position.x - 2, gameObject.transform.position.y), gameObject.transform.rotation).transform.parent = gameObject.transform;
                }


            }


            yield return new WaitForSeconds(AttackSpeed);
        }
    }
}
