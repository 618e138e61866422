using UnityEngine;

/// <summary>
/// Delayed hazard: once RockP has been set and later becomes null, hurts the hero if still inside,
/// then removes itself.
/// </summary>
public class Primer : MonoBehaviour
{
    public GameObject RockP;
    int Armed = 0;
    int CanDamage = 0;
    public int Damage = 40;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Armed stays 0 until RockP is set, so a Primer spawned before RockP is set does not go off
        // at once.
        if (Armed == 0)
        {
            if (RockP != null)
            {
                Armed++;
            }

        }
        else if (RockP == null)
        {
            if(CanDamage == 1)
            {
                // Damage reaches the hero only if it is inside when RockP is gone.
                GameObject.FindGameObjectWithTag("Hero").GetComponent<BattleStats>().OnHitTaken(Damage);
            }
            
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Hero")
        {
            CanDamage = 1;
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Hero")
        {
            CanDamage = 0;
        }
    }
}
