/*
 * Each frame, the component turns four public flags, set elsewhere, into the Animator's
 * "Direction" integer, which is read once in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterAnamation : MonoBehaviour
{
    private Animator animator;

    public int wPlacer;
    public int aPlacer;
    public int sPlacer;
    public int dPlacer;

    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {   
        // Flags are checked in w, a, s, d order, so the first flag equal to 1 wins; with aPlacer
        // and dPlacer both 1, Direction is 3.
        if(wPlacer == 1){
            animator.SetInteger("Direction",0);
        }
        else if(aPlacer == 1){
           animator.SetInteger("Direction",3); 
        }
        else if(sPlacer == 1){
            animator.SetInteger("Direction",2);
        }
        else if(dPlacer == 1){
            animator.SetInteger("Direction",1);
        }
        else{
            // Direction is 4 when no flag is exactly 1, including values such as 2.
            animator.SetInteger("Direction",4);
        }
    }
}
