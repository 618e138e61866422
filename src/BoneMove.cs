using UnityEngine;

/// <summary>
/// Flies Par to where the hero stood at spawn and is removed 0.25 seconds after arriving.
/// </summary>
public class BoneMove : MonoBehaviour
{
    public float speed;
    public GameObject Par;
    Vector3 MoveTo;
    // Start is called before the first frame update
    void Start()
    {
        // Taken once in Start, so the throw does not follow the hero.
        MoveTo = GameObject.FindGameObjectWithTag("Hero").transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (GameObject.FindGameObjectWithTag("Hero") != null)
        {
            float step = speed * Time.deltaTime;

            Par.transform.position = Vector3.MoveTowards(Par.transform.position, MoveTo, step);
            // Compares to this object's position, not Par's; it only matches if both move
            // together.
            if (MoveTo == gameObject.transform.position)
            {
                Destroy(gameObject, 0.25f);
            }
        }
    }
}
