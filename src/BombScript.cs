/*
 * While the hero is inside this object's trigger, moves the Par object toward the hero each frame.
 * Each frame moves it at most speed × deltaTime units, so it does not overshoot.
 */
using UnityEngine;

public class BombScript : MonoBehaviour
{

    public float speed;
    public int CanMove = 0;

    public GameObject Par;
    // Update is called once per frame
    void Update()
    {
        if (CanMove == 1)
        {
            // The hero is looked up again each frame, so Par holds still when no object is tagged
            // Hero.
            if (GameObject.FindGameObjectWithTag("Hero") != null)
            {
                float step = speed * Time.deltaTime;

                Par.transform.position = Vector3.MoveTowards(Par.transform.position, GameObject.FindGameObjectWithTag("Hero").transform.position, step);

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
