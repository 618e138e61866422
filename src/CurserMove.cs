/*
 * Turns touches on this object's 3D collider into held-button flags on the parent Character and
 * CharacterAnamation. Each frame it casts a camera ray for every active touch. A hit sets the flag
 * chosen by Dir, and the first frame without a hit clears it. Any finger counts, so the flag stays
 * set while one touch of several still lies on the button.
 */
using UnityEngine;

public class CurserMove : MonoBehaviour {
    public int Dir;

    private int Counter;
    private int Held;

    public Collider coll;
 
    void Start () {
        coll = GetComponent<Collider>();
    }
	
	void Update () {
        // Touched marks a touch on this collider in this frame and Held a touch in the last frame;
        // release is handled only when Held is 1 and Touched is 0.
        int Touched = 0;

        for (int t = 0; t < Input.touchCount; ++t)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(t).position);
            RaycastHit hit;

            // Only hits within 1000 units of the camera count.
            if (coll.Raycast(ray, out hit, 1000))
            {
                Held = 1;
                Touched = 1;
                Selected();
            }
        }

        if (Held == 1 & Touched == 0) {
            Held = 0;
            DeSelected();
        }

        
    }

    /// <summary>
    /// Dir picks the flag: 0 w, 1 a, 2 s, 3 d, 4 z and 5 e; the last two are set only on Character.
    /// </summary>
    void Selected() {

        if (Dir == 0) {
            GetComponentInParent<Character>().wPlacer = 1;
            GetComponentInParent<CharacterAnamation>().wPlacer = 1;
        } else if (Dir == 1)
        {
            GetComponentInParent<Character>().aPlacer = 1;
            GetComponentInParent<CharacterAnamation>().aPlacer = 1;
        } else if (Dir == 2)
        {
            GetComponentInParent<Character>().sPlacer = 1;
            GetComponentInParent<CharacterAnamation>().sPlacer = 1;
        } else if (Dir == 3)
        {
            GetComponentInParent<Character>().dPlacer = 1;
            GetComponentInParent<CharacterAnamation>().dPlacer = 1;
        } else if (Dir == 4) {
            // Counter limits z to the first five frames of a hold: it is 1 on frames one to five,
            // then 0 until a release resets Counter.
            if (Counter < 5) {
                GetComponentInParent<Character>().zPlacer = 1;
                Counter++;
            } else {
                GetComponentInParent<Character>().zPlacer = 0;
            }
        }
        else if (Dir == 5) {
            GetComponentInParent<Character>().ePlacer = 1;
        }
    }
    void DeSelected() {
        if (Dir == 0) {
            GetComponentInParent<Character>().wPlacer = 0;
            GetComponentInParent<CharacterAnamation>().wPlacer = 0;
        } else if (Dir == 1) {
            GetComponentInParent<Character>().aPlacer = 0;
            GetComponentInParent<CharacterAnamation>().aPlacer = 0;
        } else if (Dir == 2) {
            GetComponentInParent<Character>().sPlacer = 0;
            GetComponentInParent<CharacterAnamation>().sPlacer = 0;
        } else if (Dir == 3) {
            GetComponentInParent<Character>().dPlacer = 0;
            GetComponentInParent<CharacterAnamation>().dPlacer = 0;
        } else if (Dir == 4) {
            GetComponentInParent<Character>().zPlacer = 0;
            Counter = 0;
        } else if (Dir == 5) {
            GetComponentInParent<Character>().ePlacer = 0;
        }

    }
}
