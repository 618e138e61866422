using UnityEngine;

public class EnemyLifeBar : MonoBehaviour {

    private EnemyBattle Eb;
    private float originalScale;


    // Use this for initialization
    void Start () {
        originalScale = gameObject.transform.localScale.x;
        Eb= GetComponentInParent<EnemyBattle>();
	}
	
	// Update is called once per frame
	void Update () {
        Vector3 temp= gameObject.transform.localScale;
        // The float cast avoids integer division. Hp 50 of 100 on a scale of 2 gives width 1.
        temp.x = ((float)Eb.Hp / Eb.HpBase) * originalScale;
        gameObject.transform.localScale = temp;

    }
}
