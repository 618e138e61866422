/*
 * Runs a boss made of three units that rotate between three slots around this object. Start spawns
 * the units and launches Port, which advances Count every Wait seconds and records
 * lastWaypointSwitchTime. Update gives each living unit its slot for the current Count and glides
 * it there, with all units sharing one NewPosn field. The controller destroys itself once every
 * unit is gone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class St4BossCtl : MonoBehaviour
{
    public GameObject Unit1;
    public GameObject Unit2;
    public GameObject Unit3;
    /// <summary>
    /// These hold the spawned instances. Unity's null check on a reference becomes true once that
    /// unit is destroyed, which both skips its movement and drives the self-destruct.
    /// </summary>
    GameObject UnitP1 = null;
    GameObject UnitP2 = null;
    GameObject UnitP3 = null;

    /// <summary>
    /// Rotation index, kept in 0..2 by Port.
    /// </summary>
    int Count = 0;
    public float Wait = 5;
    public float speed = 1;
    Vector3 NewPosn = new Vector3(5, 5, 0);
    float lastWaypointSwitchTime;
    // Start is called before the first frame update
    void Start()
    {
        // The slots are 20 units up, 20 right and 20 down, and 20 left and 20 down from this
        // object, at its z.
        UnitP1 = Instantiate(Unit1, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 20, gameObject.transform.position.z), gameObject.transform.rotation);
        UnitP2 = Instantiate(Unit2, new Vector3(gameObject.transform.position.x + 20, gameObject.transform.position.y - 20, gameObject.transform.position.z), gameObject.transform.rotation);
        UnitP3 = Instantiate(Unit3, new Vector3(gameObject.transform.position.x - 20, gameObject.transform.position.y - 20, gameObject.transform.position.z), gameObject.transform.rotation);
        StartCoroutine(Port());

    }

    // Update is called once per frame
    void Update()
    {
        // Destroy takes effect at the end of the frame, so the rest of Update still runs. Every
        // branch below is skipped, though, because all units are null.
        if (UnitP1 == null && UnitP2 == null && UnitP3 == null)
        {
            Destroy(gameObject);
        }
        if (UnitP1 != null)
        {
            
            // Unit 1 maps Count 0, 1, 2 to top, down-right, down-left. Unit 2 is one slot behind
            // and unit 3 two behind, so no two units share a slot. At Count 1, for example, unit 1
            // goes down-right, unit 2 to the top and unit 3 down-left. The slots are taken from
            // this object's current position each frame, so they move with it.
            if (Count == 0)
            {
                NewPosn = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 20, gameObject.transform.position.z);
            }
            if (Count == 1)
            {
                NewPosn = new Vector3(gameObject.transform.position.x + 20, gameObject.transform.position.y - 20, gameObject.transform.position.z);
            }
            if (Count == 2)
            {
                NewPosn = new Vector3(gameObject.transform.position.x - 20, gameObject.transform.position.y - 20, gameObject.transform.position.z);
            }
            float distance = Vector3.Distance(UnitP1.transform.position, NewPosn);
            // Skips the step once a unit has arrived; a zero distance would make totalTimeForPath
            // zero and divide by zero.
            if(distance != 0)
            {
                // With speed 1 and a 34-unit gap, totalTimeForPath is 34; t = currentTimeOnPath / 34,
                // taken from the current position each frame, eases the unit in.
                float totalTimeForPath = distance / speed;
                // The time since the last switch is shared by all units. Once it exceeds distance
                // / speed, t passes 1, Vector3.Lerp clamps it, and the unit snaps to its slot.
                float currentTimeOnPath = Time.time - lastWaypointSwitchTime;
                UnitP1.transform.position = Vector3.Lerp(UnitP1.transform.position, NewPosn, currentTimeOnPath / totalTimeForPath);
            }
        }
        if (UnitP2 != null)
        {
            
            if (Count == 1)
            {
                NewPosn = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 20, gameObject.transform.position.z);
            }
            if (Count == 2)
            {
                NewPosn = new Vector3(gameObject.transform.position.x + 20, gameObject.transform.position.y - 20, gameObject.transform.position.z);
            }
            if (Count == 0)
            {
                NewPosn = new Vector3(gameObject.transform.position.x - 20, gameObject.transform.position.y - 20, gameObject.transform.position.z);
            }
            float distance2 = Vector3.Distance(UnitP2.transform.position, NewPosn);
            if (distance2 != 0)
            {
                float totalTimeForPath2 = distance2 / speed;
                float currentTimeOnPath2 = Time.time - lastWaypointSwitchTime;
                UnitP2.transform.position = Vector3.Lerp(UnitP2.transform.position, NewPosn, currentTimeOnPath2 / totalTimeForPath2);
            }
        }
        if (UnitP3 != null)
        {
            
            // NewPosn is reset to the origin before the checks. Count is always 0, 1 or 2, so one
            // branch below always overwrites it.
            NewPosn = new Vector3(0, 0, 0);
            if (Count == 2)
            {
                NewPosn = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 20, gameObject.transform.position.z);
            }
            if (Count == 0)
            {
                NewPosn = new Vector3(gameObject.transform.position.x + 20, gameObject.transform.position.y - 20, gameObject.transform.position.z);
            }
            if (Count == 1)
            {
                NewPosn = new Vector3(gameObject.transform.position.x - 20, gameObject.transform.position.y - 20, gameObject.transform.position.z);
            }
            float distance3 = Vector3.Distance(UnitP3.transform.position, NewPosn);
            if (distance3 != 0)
            {
                float totalTimeForPath3 = distance3 / speed;
                float currentTimeOnPath3 = Time.time - lastWaypointSwitchTime;
                UnitP3.transform.position = Vector3.Lerp(UnitP3.transform.position, NewPosn, currentTimeOnPath3 / totalTimeForPath3);
            }
        }

    }
    IEnumerator Port()
    {
        while (true)
        {
            // All units share one timestamp, so each switch restarts every unit's easing together.
            // Port's first pass runs inside Start, so Count is already 1 at the first Update: unit
            // 1 heads down-right, unit 2 goes to the top, and unit 3 stays down-left, where it
            // spawned.
            lastWaypointSwitchTime = Time.time;
            Count++;
            // Wraps Count to 0, 1, 2 so that the slot checks in Update cover every value.
            if(Count == 3)
            {
                Count = 0;
            }

            yield return new WaitForSeconds(Wait);
        }
    }
}
