/*
 * Every Wait seconds, if some object is tagged Enemy, moves the first one found straight to one of
 * five location objects chosen at random. The jump happens at once inside the coroutine, with no
 * easing and no Update.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Teliport : MonoBehaviour
{
    public GameObject Loc1;
    public GameObject Loc2;
    public GameObject Loc3;
    public GameObject Loc4;
    public GameObject Loc5;
    public float Wait = 5;
    void Start()
    {
        StartCoroutine(Port());
    }
    IEnumerator Port()
    {
        while (true)
        {
            if(GameObject.FindGameObjectWithTag("Enemy") != null)
            {
                // The int overload of Random.Range excludes 6, so each of the five locations has a
                // 1 in 5 chance. The same location can come up twice in a row, leaving the enemy
                // where it is.
                int Rand = Random.Range(1, 6);
                // This default is always overwritten below, because the final else covers Rand 5.
                Vector3 NewPosn = new Vector3(5, 5, 0);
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
                // The enemy is found by tag again here rather than reused from the check above, so
                // whichever Enemy is found at this moment is the one moved.
                GameObject.FindGameObjectWithTag("Enemy").transform.position = NewPosn;
            }
            

            yield return new WaitForSeconds(Wait);
        }
    }
}
