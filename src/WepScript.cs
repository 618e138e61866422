/*
 * A short-lived attack object that is destroyed TTl seconds after it appears. One tagged Wand also
 * fires a fireball with this Damage, pushed by a single force of Speed along its heading. An Enemy
 * touching its trigger takes Damage through IfHit.
 */
using UnityEngine;
public class WepScript : MonoBehaviour {

    public int Damage;
    public float Speed = 200;
    public float TTl = 0.14f;
    public GameObject FireBall;
    public GameObject FireBallMove;

    void Start() {
        Destroy(gameObject, TTl);

        if (gameObject.tag == "Wand") {
            FireBallMove = Instantiate(FireBall, gameObject.transform.position, gameObject.transform.rotation);
            Vector2 Dir = new Vector2(0, 0);
            FireBallMove.GetComponent<WepScript>().Damage = Damage;

            // Only headings of 0, 90, 180 and 270 give a push, the Euler angles compared up to float
            // rounding; any other angle leaves Dir at zero and the fireball stays still.
            if (Mathf.Approximately(gameObject.transform.eulerAngles.z, 0)) {
                Dir = new Vector2(0, Speed);
            }
            // A quaternion z of exactly 1 is a half turn about z, so a heading of 180 sends the
            // fireball down; 0 sends it up, 270 right and 90 left.
            if (gameObject.transform.rotation.z == 1) {
                Dir = new Vector2(0, -Speed);
            }
            if (Mathf.Approximately(gameObject.transform.eulerAngles.z, 270)) {
                Dir = new Vector2(Speed, 0);
            }
            if (Mathf.Approximately(gameObject.transform.eulerAngles.z, 90)) {
                Dir = new Vector2(-Speed, 0);
            }

            // Velocity is cleared first, so the single AddForce alone sets the fireball's motion.
            FireBallMove.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            FireBallMove.GetComponent<Rigidbody2D>().AddForce (Dir);
        
        }
    }

	void Update () {}

    void OnTriggerEnter2D(Collider2D other) {
        if (other.gameObject.tag == "Enemy") {
            other.gameObject.GetComponent<EnemyBattle>().IfHit(Damage);
        }
    }
}
