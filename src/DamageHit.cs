/*
 * A trigger hitbox that passes Dps to the hero's BattleStats.OnHitTaken on first contact, then
 * destroys itself so it lands only one hit.
 */
using UnityEngine;

public class DamageHit : MonoBehaviour
{
    //dps = damage
    public int Dps = 20;
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Hero")
        {
            other.gameObject.GetComponent<BattleStats>().OnHitTaken(Dps);
            Destroy(gameObject);
        }
        
    }
}
