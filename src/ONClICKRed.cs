/*
 * On click, places an ExitMenu copy at the hero and parents it there, so its buttons find the
 * hero's components.
 */
using UnityEngine;

public class ONClICKRed : MonoBehaviour {
    public GameObject ExitMenu;
    GameObject Placer;
    void OnMouseDown()
    {
        Placer = Instantiate(ExitMenu, GameObject.FindGameObjectWithTag("Hero").transform.position, GameObject.FindGameObjectWithTag("Hero").transform.rotation);
        Placer.transform.parent = GameObject.FindGameObjectWithTag("Hero").transform;
    }
}
