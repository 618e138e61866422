/*
 * When the hero touches the bomb, a Fog is left at the bomb's position and rotation and the bomb
 * is destroyed.
 */
using UnityEngine;

public class BlueBombAttack : MonoBehaviour
{
    public GameObject Fog;
    void OnCollisionEnter2D(Collision2D collision)
    {

        if (collision.gameObject.tag == "Hero")
        {
            Instantiate(Fog, gameObject.transform.position, gameObject.transform.rotation);
            Destroy(gameObject);
        }
    }
}
