/*
 * Each frame, copies the BlueSkelAttack state found on this object or a child into the Animator's
 * "Attack" integer.
 */
using UnityEngine;

public class BlueSkelAn : MonoBehaviour
{


    private Animator animator;


    void Start()
    {
        animator = GetComponent<Animator>();
    }


    void Update()
    {
        // Any nonzero IsAttack value, including negatives, sets 1.
        if (GetComponentInChildren<BlueSkelAttack>().IsAttack == 0)
        {
            animator.SetInteger("Attack", 0);
        }
        else
        {
            animator.SetInteger("Attack", 1);
        }
    }




}
