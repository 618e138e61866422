/*
 * Each frame, copies the AttackGoblin state found on this object or a child into the Animator's
 * "Attack" integer.
 */
using UnityEngine;


public class GoblinAnamate : MonoBehaviour
{


    private Animator animator;


    void Start()
    {
        animator = GetComponent<Animator>();
    }


    void Update()
    {
        // Any nonzero Attacking value, including negatives, sets 1.
        if (GetComponentInChildren<AttackGoblin>().Attacking == 0)
        {
            animator.SetInteger("Attack", 0);
        }
        else
        {
            animator.SetInteger("Attack", 1);
        }
    }







}
