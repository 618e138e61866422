/*
 * Shrinks a bar's x scale in step with the remaining health or mana in the parent BattleStats.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthScale : MonoBehaviour
{
    float originalScale;
    BattleStats Bs;
    public int HpOrMana;//0=Hp; 1=Mana



    void Start()
    {
        originalScale = gameObject.transform.localScale.x;
        Bs = GetComponentInParent<BattleStats>();


    }

    void Update()
    {
        if (HpOrMana == 0)
        {
            Vector3 localScale = gameObject.transform.localScale;
            // The float cast prevents integer division: HpLeft 50 of HpBase 200 with an original x
            // scale of 2 gives 0.5.
            localScale.x = (float)Bs.HpLeft / Bs.HpBase * originalScale;
            gameObject.transform.localScale = localScale;
        }

        if (HpOrMana == 1)
        {
            Vector3 localScale = gameObject.transform.localScale;
            localScale.x = (float)Bs.ManaLeft / Bs.ManaBase * originalScale;
            gameObject.transform.localScale = localScale;
        }

    }

}
