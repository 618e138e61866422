/*
 * On collision with the hero, deals this object's EnemyBattle Atk to the hero and keeps a copy of
 * that value in the public AtkCheck.
 */
using UnityEngine;

public class OnTouch : MonoBehaviour
{
    public int AtkCheck;
    void OnCollisionEnter2D(Collision2D coll) {
        if (coll.gameObject.tag == "Hero")
        {
            AtkCheck = gameObject.GetComponent<EnemyBattle>().Atk;
            coll.gameObject.GetComponent<BattleStats>().OnHitTaken(gameObject.GetComponent<EnemyBattle>().Atk);
        }
    }
}
