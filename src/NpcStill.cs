/*
 * A standing NPC: while the hero is in its trigger, each Z press steps through the lines in
 * ArrayS, copying each one into Txt for NpcStillTxt to show.
 */
using UnityEngine;
// this Script goes on the NPC that is Still
public class NpcStill : MonoBehaviour {

    GameObject SpeachBubble;
    private int CanTalk;
    public string Txt = "I Am Error";


    public string[] ArrayS = new string[] { "1", "2", "3", "4" };


    /// <summary>
    /// Index of the next line in ArrayS to show.
    /// </summary>
    private int counter;



    // Use this for initialization
    void Start () {

        // The Talk child is found by name and stays hidden until the first press.
        if (SpeachBubble = transform.Find("Talk").gameObject)
            SpeachBubble.SetActive(false);

    }
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown("z") & CanTalk == 1)
        {
            if (!SpeachBubble.activeSelf)
            {
                SpeachBubble.SetActive(true);
                GameObject.FindGameObjectWithTag("Hero").GetComponent<Character>().CanWalk = 0;
            }
            if (SpeachBubble.activeSelf & counter == ArrayS.Length)
            {

                SpeachBubble.SetActive(false);
                GameObject.FindGameObjectWithTag("Hero").GetComponent<Character>().CanWalk = 1;
                counter = 0;
            }
            else
            {
                Txt = ArrayS[counter];
                counter++;
            }
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Hero")
        {
            CanTalk = 1;
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Hero")
        {
            CanTalk = 0;
        }
    }


}
