/*
 * While the hero is inside this object's trigger, raises Attacking for an AttackSpeed-second
 * wind-up, then spawns an unparented Fog at this object's position. The next check follows
 * AttackSpeed × 4 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class St4A1 : MonoBehaviour
{
    /// <summary>
    /// Starts at 1, before the first wind-up. FogAttack sets it to 1 during each wind-up and to 0
    /// once the fog spawns.
    /// </summary>
    public int Attacking = 1;
    int CanAttack = 0;
    public GameObject Fog;

    // Start is called before the first frame update
    void Start()
    {

        StartCoroutine(FogAttack());
    }

    // Update is called once per frame
    void Update()
    {

    }
    public int AttackSpeed = 4;
    IEnumerator FogAttack()
    {


        while (true)
        {
            if (CanAttack == 1)
            {
                Attacking = 1;
                yield return new WaitForSeconds(AttackSpeed);
                Attacking = 0;
                Instantiate(Fog, new Vector2(gameObject.transform.position.x, gameObject.transform.position.y), gameObject.transform.rotation);
            }

            // With the default 4, a cycle lasts 4 s + 16 s = 20 s while the hero stays in range.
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
