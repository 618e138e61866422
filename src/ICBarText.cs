using UnityEngine;
using UnityEngine.UI;

public class ICBarText : MonoBehaviour {

    private Text Disp;

    // Use this for initialization
    void Start () {

        Disp = GetComponent<Text>();
        Disp.text = GetComponentInParent<ICBarInfo>().ItemName;
    }
	
	// Update is called once per frame
	void Update () {
        // Read again every frame because ICBarInfo fills ItemName in its own Start, which may run
        // after this one.
        Disp.text = GetComponentInParent<ICBarInfo>().ItemName;
    }
}
