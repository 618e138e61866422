using UnityEngine;

/// <summary>
/// Follows the hero in x and y, keeping the camera at z -15; with no hero tagged it stays put.
/// </summary>
public class CamZ : MonoBehaviour
{
    private GameObject Ppl;

    void Update()
    {
        if ((Ppl = GameObject.FindGameObjectWithTag("Hero")) != null)
        {
            transform.position = new Vector3(Ppl.transform.position.x, Ppl.transform.position.y, -15);
        }
    }
}
