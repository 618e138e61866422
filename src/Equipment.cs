/*
 * Serializable armour record: a name, the count held, the slot it fits and the bonuses BattleStats
 * adds up.
 */
using UnityEngine;
using System;

[Serializable]
public class Equipment
{
    public string ItemName = "Placer";
    public int InBag;
    public int Slot;
    public int HpPlus;
    public int ManaPlus;
    public int DmgPlus;
    public int Def;
   // 0 = Head ; 1 = Chest; 2 = Legs; 3 = Boots
}
