/*
 * On trigger contact with the hero, deals the Atk of the nearest EnemyBattle on this object or
 * above it, then destroys Par rather than this object.
 */
using UnityEngine;

public class DamageOrb : MonoBehaviour
{
    public GameObject Par;
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Hero")
        {
            other.gameObject.GetComponent<BattleStats>().OnHitTaken(gameObject.GetComponentInParent<EnemyBattle>().Atk);
            Destroy(Par);
        }
    }
}
