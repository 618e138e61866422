/*
 * Serializable item record: a name, the count held, and the HP and mana recovery amounts.
 */
using UnityEngine;
using System;

[Serializable]
public class Consumables
{
    public string ItemName = "Placer";
    public int InBag;
    public int HpPlus;
    public int ManaPlus;
}
