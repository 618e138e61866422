/*
 * Pages through five crafting tabs, T1 to T5, keeping one instance of the current tab as a child
 * of the menu. T holds the page number, starting at 1. ShiftUp lowers it and ShiftDown raises it,
 * and each replaces Placer with a fresh instance of the matching prefab. ArrowShifters calls both
 * on click.
 */
using UnityEngine;

public class ICMenu : MonoBehaviour {


	public GameObject T1;
	public GameObject T2;
	public GameObject T3;
	public GameObject T4;
	public GameObject T5;

    
    /// <summary>
    /// Placer is the current page instance; each shift destroys it before instantiating the next.
    /// </summary>
    GameObject Placer;
	/// <summary>
	/// Page number from 1 to 5; Start sets it to 1 to match the T1 instance it creates.
	/// </summary>
	public int T;

	// Use this for initialization
	void Start () {
		Placer= Instantiate (T1, gameObject.transform.position, gameObject.transform.rotation);
        // Parenting keeps the page under the menu in the hierarchy, so it moves with the menu.
        Placer.transform.parent = gameObject.transform;

        T = 1;
    }
	public void ShiftUp(){
		// At page 1 ShiftUp does nothing; from 3 it steps to 2 and swaps in T2.
		if (T != 1) {			
			T=T-1;			
			if (T == 1) {
				Destroy (Placer);
				Placer= Instantiate (T1, gameObject.transform.position, gameObject.transform.rotation);
                Placer.transform.parent = gameObject.transform;
            }
			if(T==2){
				Destroy(Placer);
				Placer=Instantiate(T2,gameObject.transform.position,gameObject.transform.rotation);
                Placer.transform.parent = gameObject.transform;
            }
			if(T==3){
				Destroy(Placer);
				Placer=Instantiate(T3,gameObject.transform.position,gameObject.transform.rotation);
                Placer.transform.parent = gameObject.transform;
            }
			if(T==4){
				Destroy(Placer);
				Placer=Instantiate(T4,gameObject.transform.position,gameObject.transform.rotation);
                Placer.transform.parent = gameObject.transform;
            }
			if(T==5){
				Destroy(Placer);
				Placer=Instantiate(T5,gameObject.transform.position,gameObject.transform.rotation);
                Placer.transform.parent = gameObject.transform;
            }
		}
    }

    public void ShiftDown()
    {
        // At page 5 ShiftDown does nothing; from 4 it steps to 5 and swaps in T5.
        if (T != 5)
        {
            T = T + 1;
            if (T == 1)
            {
                Destroy(Placer);
				Placer= Instantiate (T1, gameObject.transform.position, gameObject.transform.rotation);
                Placer.transform.parent = gameObject.transform;
            }
            if (T == 2)
            {
                Destroy(Placer);
				Placer=Instantiate(T2,gameObject.transform.position,gameObject.transform.rotation);
                Placer.transform.parent = gameObject.transform;
            }
            if (T == 3)
            {
                Destroy(Placer);
				Placer=Instantiate(T3,gameObject.transform.position,gameObject.transform.rotation);
                Placer.transform.parent = gameObject.transform;
            }
            if (T == 4)
            {
                Destroy(Placer);
				Placer=Instantiate(T4,gameObject.transform.position,gameObject.transform.rotation);
                Placer.transform.parent = gameObject.transform;
            }
            if (T == 5)
            {
                Destroy(Placer);
				Placer=Instantiate(T5,gameObject.transform.position,gameObject.transform.rotation);
                Placer.transform.parent = gameObject.transform;
            }
        }
    }
}
