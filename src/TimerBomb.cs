using UnityEngine;

/// <summary>
/// Removes its object DestDelay seconds after it is spawned.
/// </summary>
public class TimerBomb : MonoBehaviour
{
    public float DestDelay = 0.4f;

    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, DestDelay);
    }
}
