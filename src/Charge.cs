/*
 * Makes an enemy dash at the hero in bursts. While the hero is inside the trigger, the coroutine
 * records the hero's position as Target and sets CanRun for AtkDur seconds. During that window
 * Update moves Par toward Target at speed units per second, and the coroutine then waits AtkWait
 * before its next check.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Charge : MonoBehaviour
{
    int CanAttack = 0;
    /// <summary>
    /// Gates Update's movement. Only the coroutine sets it, so Par moves only inside a charge
    /// window.
    /// </summary>
    int CanRun = 0;
    public float speed;
    public GameObject Par;
    Vector3 Target = new Vector3(0, 0, 0);
    public float AtkWait = 0.3f;
    public float AtkDur = 0.3f;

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
    void Update()
    {

        if (CanAttack == 1 && CanRun == 1)
        {
            if (GameObject.FindGameObjectWithTag("Hero") != null)
            {
                float step = speed * Time.deltaTime;

                // Target is fixed at the start of the charge, so the hero can sidestep it.
                Par.transform.position = Vector3.MoveTowards(Par.transform.position, Target, step);


                
            }
        }
    }
    IEnumerator Attack()
    {
        while (true)
        {
            if (CanAttack == 1)
            {
                CanRun = 1;
                Target = GameObject.FindGameObjectWithTag("Hero").transform.position;
                yield return new WaitForSeconds(AtkDur);
                CanRun = 0;
            }

            // With both defaults at 0.3 s, a charge lasts 0.3 s and the next one can start 0.3 s
            // after it ends.
            yield return new WaitForSeconds(AtkWait);


        }
    }
}
