/*
 * Serializable weapon record; BattleStats picks the attack prefab by Type and spends ManaDrain
 * mana per attack.
 */
using UnityEngine;
using System;

[Serializable]
public class Weapons
{
    public string ItemName = "Placer";
    public int InBag;
    public int Type;
    public int HpPlus;
    public int ManaPlus;
    public int DmgPlus;
    public int Def;
    public int ManaDrain;
}
