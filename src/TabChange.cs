/*
 * On click, passes its index i to the parent BagStart's Sorter.
 */
using UnityEngine;

public class TabChange : MonoBehaviour {
    public int i;

    void OnMouseDown() {
        GetComponentInParent<BagStart>().Sorter(i);
        
    }
}
