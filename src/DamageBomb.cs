/*
 * When the hero collides with the bomb, deals this object's EnemyBattle Atk to the hero's
 * BattleStats and destroys the bomb.
 */
using UnityEngine;

public class DamageBomb : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D collision) {
        if(collision.gameObject.tag == "Hero")
        {
            collision.gameObject.GetComponent<BattleStats>().OnHitTaken(gameObject.GetComponent<EnemyBattle>().Atk);
            Destroy(gameObject);
        }
    }
}
