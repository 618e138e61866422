/*
 * While the hero is inside the trigger, spawns four Bombs around this object every AttackSpeed
 * seconds. The bombs are not parented, so they stay in world space when this object moves.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Orb3Boss : MonoBehaviour
{
    int CanAttack = 0;
    public GameObject Bomb;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Attack());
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
            if (CanAttack == 1)
            {

                // The offsets are uneven: 4.6 above, 2.2 below, and 4.6 to each side at 1 unit up.
                Instantiate(Bomb, new Vector2(gameObject.transform.position.x, gameObject.transform.position.y + 4.6f), gameObject.transform.rotation);

                Instantiate(Bomb, new Vector2(gameObject.transform.position.x, gameObject.transform.position.y - 2.2f), gameObject.transform.rotation);
                Instantiate(Bomb, new Vector2(gameObject.transform.position.x + 4.6f, gameObject.transform.position.y + 1), gameObject.transform.rotation);
                Instantiate(Bomb, new Vector2(gameObject.transform.position.x - 4.6f, gameObject.transform.position.y + 1), gameObject.transform.rotation);
            }


            yield return new WaitForSeconds(AttackSpeed);
        }
    }
}
