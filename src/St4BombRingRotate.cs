using UnityEngine;

public class St4BombRingRotate : MonoBehaviour {

	public int speed = 32;

	// Update is called once per frame
	void Update () {
		// Scaling by deltaTime makes speed degrees per second, so 32 turns fully in about 11
		// seconds.
		transform.Rotate(0, 0, Time.deltaTime * speed);
	}
}
