/*
 * While the hero is inside this object's trigger, spawns a Bomb 3.2 units above this object every
 * AttackSpeed seconds. Each bomb is parented to this object, so it follows it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KnightGrass : MonoBehaviour
{
    int CanAttack = 0;
    public GameObject Bomb;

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
    public int AttackSpeed = 3;
    IEnumerator Attack()
    {


        while (true)
        {
            // The flag is sampled only between waits, so a bomb can appear up to AttackSpeed
            // seconds after the hero enters.
            if (CanAttack == 1)
            {
                Instantiate(Bomb, new Vector2(gameObject.transform.position.x, gameObject.transform.position.y + 3.2f), gameObject.transform.rotation).transform.parent = gameObject.transform;

            }


            yield return new WaitForSeconds(AttackSpeed);
        }
    }

}
