/*
 * Writes the parent BattleStats' current and base health or mana into a Text every frame, as "Hp:
 * 50/200".
 */
using UnityEngine;
using UnityEngine.UI;

public class HpText : MonoBehaviour
{

    Text Disp;
    public BattleStats Bs;
    public int HpOrMana;
   

    void Start()
    {

        Disp = gameObject.GetComponent<Text>();
        Disp.text = string.Empty;

        Bs = GetComponentInParent<BattleStats>();

    }
    void Update()
    {
        if (HpOrMana == 0)
        {
            Disp.text = "Hp: " + Bs.HpLeft + "/" + Bs.HpBase; 
        }

        if (HpOrMana == 1)
        {
            Disp.text = "Mana: " + Bs.ManaLeft + "/" + Bs.ManaBase;
        }
    }


}
