/*
 * On click, gives the spawned consumables list a fresh push of Speed along y. Zeroing the velocity
 * first makes every click push by the same amount.
 */
using UnityEngine;

public class BarScroll : MonoBehaviour
{
    private GameObject Scroller;
    public int Speed;

    void OnMouseDown()
    {
        if ((Scroller = GameObject.Find("Consumables(Clone)")) != null)
        {
            Scroller.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            Scroller.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, Speed));
        }
    }
}
