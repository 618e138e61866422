using UnityEngine;
using UnityEngine.UI;

public class ChestTxt : MonoBehaviour {

    private Text Disp;



	// Use this for initialization

	void Start () {
        Disp = GetComponent<Text>();
    }
	
	// Update is called once per frame
	void Update () {

        // Polled every frame so the text follows ItemText once Chest sets it.
        Disp.text = GetComponentInParent<Chest>().ItemText;

    }
}
