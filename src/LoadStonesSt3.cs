/*
 * Every Wait seconds, if some object is tagged Enemy, picks one of five location objects at random
 * and glides that enemy toward it. The Port coroutine chooses NewPosn, stores the enemy in Move
 * and stamps lastWaypointSwitchTime. Update then lerps Move toward NewPosn each frame, using the
 * time since that stamp.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoadStonesSt3 : MonoBehaviour
{
    public GameObject Loc1;
    public GameObject Loc2;
    public GameObject Loc3;
    public GameObject Loc4;
    public GameObject Loc5;
    public float Wait = 5;
    public float speed = 1;
    Vector3 NewPosn = new Vector3(5, 5, 0);
    GameObject Move;
    float lastWaypointSwitchTime;
    void Start()
    {
        StartCoroutine(Port());
    }
    private void Update()
    {
        if(Move != null)
        {
            // totalTimeForPath is distance over speed, so currentTimeOnPath / totalTimeForPath grows
            // with elapsed time.
            float distance = Vector3.Distance(Move.transform.position, NewPosn);
            float totalTimeForPath = distance / speed;
            float currentTimeOnPath = Time.time - lastWaypointSwitchTime;
            // Vector3.Lerp clamps t to 0..1. The lerp starts from the current position each frame
            // while t keeps rising, so the enemy eases in. For example, at speed 1 with 10 units
            // left, 2 s after the switch t is 0.2 and the enemy covers 2 units that frame.
            Move.transform.position = Vector3.Lerp(Move.transform.position, NewPosn, currentTimeOnPath / totalTimeForPath);
        }

    }
    IEnumerator Port()
    {
        while (true)
        {
            if (GameObject.FindGameObjectWithTag("Enemy") != null)
            {
                // With int arguments, Random.Range excludes the upper bound, so Rand runs from 1
                // to 5, one value per location.
                int Rand = Random.Range(1, 6);
                NewPosn = new Vector3(5, 5, 0);
                if (Rand == 1)
                {
                    NewPosn = Loc1.transform.position;

                }
                else if (Rand == 2)
                {
                    NewPosn = Loc2.transform.position;
                }
                else if (Rand == 3)
                {
                    NewPosn = Loc3.transform.position;
                }
                else if (Rand == 4)
                {
                    NewPosn = Loc4.transform.position;
                }
                else
                {
                    NewPosn = Loc5.transform.position;
                }
                // Move holds the first object found with the Enemy tag. Update keeps steering it
                // between picks.
                Move = GameObject.FindGameObjectWithTag("Enemy");
                lastWaypointSwitchTime = Time.time;
            }


            yield return new WaitForSeconds(Wait);
        }
    }
}
