/*
 * Chases the hero by moving Par toward it each frame while the hero is inside this trigger, unless
 * AtkRange is 1.
 */
using UnityEngine;

public class GoblinRun : MonoBehaviour
{
    int CanMove = 0;
    public float speed;
    /// <summary>
    /// AttackGoblin's trigger callbacks set this to 1 while the hero is within attack range. That
    /// halts the chase, so the goblin attacks from where it stands.
    /// </summary>
    public int AtkRange = 0;
    public GameObject Par;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

        if (CanMove == 1 )
        {
            if(AtkRange == 0)
            {
                if (GameObject.FindGameObjectWithTag("Hero") != null)
                {
                    // The step caps movement at speed units per second, whatever the frame rate.
                    float step = speed * Time.deltaTime;
                    Par.transform.position = Vector3.MoveTowards(Par.transform.position, GameObject.FindGameObjectWithTag("Hero").transform.position, step);

                }
            }
            
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Hero")
        {
            CanMove = 1;
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Hero")
        {
            CanMove = 0;
        }
    }
}
