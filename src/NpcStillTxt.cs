using UnityEngine;
using UnityEngine.UI;

public class NpcStillTxt : MonoBehaviour {

    private Text Disp;




	// Use this for initialization
	void Start () {
        Disp = GetComponent<Text>();

        Disp.text = GetComponentInParent<NpcStill>().Txt;
    }
	
	// Update is called once per frame
	void Update () {
        // Polled each frame because NpcStill changes Txt on every z press.
        Disp.text = GetComponentInParent<NpcStill>().Txt;
    }
}
