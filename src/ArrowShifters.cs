/*
 * Clicking this arrow pages the parent ICMenu: ShiftUpOrDown 0 calls ShiftUp, 1 calls ShiftDown,
 * and any other value does nothing.
 */
using UnityEngine;

public class ArrowShifters : MonoBehaviour {

    public int ShiftUpOrDown;


    void OnMouseDown(){
        if (ShiftUpOrDown == 0)
        {
            GetComponentInParent<ICMenu>().ShiftUp();
        }
        if (ShiftUpOrDown == 1)
        {
            GetComponentInParent<ICMenu>().ShiftDown();
        }

    }
}
