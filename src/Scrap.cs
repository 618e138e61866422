/*
 * Serializable scrap record holding only a name and the count held.
 */
using UnityEngine;
using System;

[Serializable]
public class Scrap
{
    public string ItemName = "Placer";
    public int InBag;
}
