/*
 * Drives the hero from flag fields set elsewhere; each frame Update moves, then opens the bag,
 * then attacks. The w, a, s, d, e and z placers act as pressed keys when they equal 1. Dir
 * remembers the last walked direction so AttkSend aims that way, and CanWalk 0 freezes walking
 * while the bag menu is open.
 */
using UnityEngine;

public class Character : MonoBehaviour
{
    private float walkStartTime;
    public float speed = 1.0F;
    public float Walkspeed = 0.1F;
    public float Sleeping = 1.0F;
    public int CanWalk = 1;
    public int Dir;
    public GameObject Menu;
    public int wPlacer;
    public int aPlacer;
    public int sPlacer;
    public int dPlacer;
    public int ePlacer;
    public int zPlacer;

    private GameObject MenuPlaceholder;
    private float elapsedTime;
    void Start()
    {
        walkStartTime = Time.time;        
    }

    void Update()
    {
        Walking();
        Inventory();   
        Attack();
    }

    public void Walking()
    {
        // Only one direction is taken per frame, checked as up, left, down, right. Holding up and
        // right together moves up only.
        if (CanWalk == 1)
        { 
        if (wPlacer == 1)
        {
            Dir = 0;
            Up();
        }
        else if (aPlacer == 1)
        {
            Dir = 1;
            Left();
        }
        else if (sPlacer == 1)
        {
            Dir = 2;
            Down();
        }
        else if (dPlacer == 1)
        {
            Dir = 3;
            Right();
        }
         }
    }
    /// <summary>
    /// Vector3.Lerp clamps t to 1, and walkStartTime is set only in Start. So once Walkspeed /
    /// speed seconds have passed (0.1 s with the defaults), every call moves the full Walkspeed,
    /// per frame rather than per second. Down, Left and Right work the same way.
    /// </summary>
    public void Up()
    {
        Vector3 start = gameObject.transform.position;
        Vector3 end = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y+Walkspeed, gameObject.transform.position.z);
        float distance = Vector3.Distance(start, end);
        float totalTimeForPath = distance / speed;
       
        float currentTimeOnPath = Time.time - walkStartTime;

        gameObject.transform.position = Vector3.Lerp(start,end,currentTimeOnPath/totalTimeForPath);
    }

    public void Down()
    {
        Vector3 start = gameObject.transform.position;
        Vector3 end = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - Walkspeed, gameObject.transform.position.z);
        float distance = Vector3.Distance(start, end);
        float totalTimeForPath = distance / speed;

        float currentTimeOnPath = Time.time - walkStartTime;

        gameObject.transform.position = Vector3.Lerp(start, end, currentTimeOnPath / totalTimeForPath);
    }

    public void Left()
    {
        Vector3 start = gameObject.transform.position;
        Vector3 end = new Vector3(gameObject.transform.position.x-Walkspeed, gameObject.transform.position.y, gameObject.transform.position.z);
        float distance = Vector3.Distance(start, end);
        float totalTimeForPath = distance / speed;

        float currentTimeOnPath = Time.time - walkStartTime;

        gameObject.transform.position = Vector3.Lerp(start, end, currentTimeOnPath / totalTimeForPath);
    }

    public void Right()
    {
        Vector3 start = gameObject.transform.position;
        Vector3 end = new Vector3(gameObject.transform.position.x + Walkspeed, gameObject.transform.position.y, gameObject.transform.position.z);
        float distance = Vector3.Distance(start, end);
        float totalTimeForPath = distance / speed;

        float currentTimeOnPath = Time.time - walkStartTime;

        gameObject.transform.position = Vector3.Lerp(start, end, currentTimeOnPath / totalTimeForPath);
    }

    public void Inventory()
    {
        // Requiring CanWalk 1 stops the menu being spawned again every frame while e stays 1. This
        // class never sets CanWalk back to 1.
        if ((ePlacer == 1)&&(CanWalk==1))
        {
            CanWalk = 0;
            MenuPlaceholder = Instantiate(Menu, gameObject.transform.position, gameObject.transform.rotation);
            MenuPlaceholder.transform.SetParent(gameObject.transform);
            MenuPlaceholder.GetComponent<BagStart>().StartUp();  
        }
    }

    public void Attack()
    {
        // Allows at most one attack per 0.1 s. zPlacer is cleared only when an attack fires, so a
        // press during the cooldown still fires once the cooldown ends.
        if ((zPlacer == 1)&&((Time.time - elapsedTime) > 0.1f  ))
        {
            GetComponentInParent<BattleStats>().AttkSend(Dir);
            elapsedTime=Time.time;
            zPlacer = 0;
        }

    }

}
