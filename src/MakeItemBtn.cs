/*
 * Clicking crafts the recipe held by the parent DataDispScript.
 */
using UnityEngine;

public class MakeItemBtn : MonoBehaviour {

	

    void OnMouseDown()
    {
        GetComponentInParent<DataDispScript>().Buy();
    }


}
