/*
 * Each frame, centres this camera on the object tagged Hero with z held at -15. When no such
 * object is found, the camera stays where it is.
 */
using UnityEngine;

public class CamZ : MonoBehaviour
{
    private GameObject Hero;

    void Update()
    {
        if ((Hero = GameObject.FindGameObjectWithTag("Hero")) != null)
        {
            transform.position = new Vector3(Hero.transform.position.x, Hero.transform.position.y, -15);
        }
    }
}
