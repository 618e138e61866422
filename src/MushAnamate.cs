using UnityEngine;

public class MushAnamate : MonoBehaviour
{
    Animator animator;
    // Use this for initialization
    void Start()
    {
        animator = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update()
    {
        // Any nonzero Attacking value maps the animator's Attack parameter to 1; zero maps to 0.
        if (GetComponentInChildren<MushAttacking>().Attacking == 0)
        {
            animator.SetInteger("Attack", 0);
        }
        else
        {
            animator.SetInteger("Attack", 1);
        }
    }
}
