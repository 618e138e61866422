/*
 * Tests of hero rules at their edges: how Defence absorbs hits, the prefab and reach of each
 * weapon type, what happens when mana runs short, using an item not in the bag, crafting one scrap
 * short, and the limits of the crafting tabs.
 */
using UnityEngine;
using Xunit;

public class HeroRuleTests
{
    [Fact]
    public void DefenceAbsorbsHitsUpToItsValue()
    {
        Rig.Continue("SlotHelm", 1);
        BattleStats bs = Rig.Hero().GetComponent<BattleStats>();
        // Helm 1 gives Defence 2, so a hit of 2 costs nothing and a hit of 5 costs 3.
        bs.OnHitTaken(2);
        Assert.Equal(120, bs.HpLeft);
        bs.OnHitTaken(5);
        Assert.Equal(117, bs.HpLeft);
    }

    [Fact]
    public void EachWeaponTypeGetsItsPrefabAndReachAndTooLittleManaSpawnsNothing()
    {
        Rig.Continue();
        GameObject hero = Rig.Hero();
        BattleStats bs = hero.GetComponent<BattleStats>();
        string[] prefabs = { "Sword", "Spear", "Sythe", "Wand" };
        float[] reach = { 1.4f, 3f, 1.8f, 1.4f };
        // Each type index picks its prefab and its reach to the right. Every weapon is placed at z
        // rotation 270, and ten frames pass between attacks.
        for (int type = 0; type < 4; type++)
        {
            hero.GetComponent<Inventory>().SlotWep = type;
            bs.OnNewEquip();
            bs.ManaLeft = 10;
            bs.AttkSend(3);
            Engine.Step(1);
            GameObject wep = GameObject.Find(prefabs[type] + "(Clone)");
            Assert.Equal(hero.transform.position.x + reach[type], wep.transform.position.x, 3);
            Assert.Equal(270f, wep.transform.eulerAngles.z);
            Engine.Step(10);
        }

        // The loop leaves weapon slot 3, the wand, worn. With 3 mana the attack spawns nothing and
        // costs nothing.
        bs.ManaLeft = 3;
        bs.AttkSend(0);
        Engine.Step(1);
        Assert.Null(GameObject.Find("Wand(Clone)"));
        Assert.Equal(3, bs.ManaLeft);
        Rig.NoErrors();
    }

    [Fact]
    public void UsingAnItemThatIsNotInTheBagChangesNothing()
    {
        Rig.Continue();
        BattleStats bs = Rig.Hero().GetComponent<BattleStats>();
        Rig.Play("e 1");
        UseItemBtn use = GameObject.Find("USEBtn").GetComponent<UseItemBtn>();
        // ID 1 points the use button at the mana potion, which the bag does not hold.
        use.ID = 1;
        bs.ManaLeft = 4;
        Rig.Play("click USEBtn");
        Assert.Equal(4, bs.ManaLeft);
        Assert.Equal(0, Rig.Hero().GetComponent<Inventory>().ConsumableItems[1].InBag);
        Rig.NoErrors();
    }

    [Fact]
    public void OneScrapShortMakesNothingAndSpendsNothing()
    {
        Rig.Continue("ScrapItems1", 1, "ScrapItems2", 1);
        Inventory ivn = Rig.Hero().GetComponent<Inventory>();
        // The spear needs 2 bone and only 1 is held, so nothing is made and nothing is spent.
        Rig.Play("right 30", "z 1", "click Recipe 1", "click Make");
        Assert.Equal(new[] { 0, 1, 1 }, new[] { ivn.WeaponItems[1].InBag, ivn.ScrapItems[1].InBag, ivn.ScrapItems[2].InBag });
        Rig.NoErrors();
    }

    [Fact]
    public void TheCraftingTabsStopAtOneAndFive()
    {
        Rig.Continue();
        Rig.Play("right 30", "z 1", "click ArrowUp");
        ICMenu menu = GameObject.Find("CraftMenu(Clone)").GetComponent<ICMenu>();
        Assert.Equal(1, menu.T);
        Assert.Equal("Spear", Rig.Shown("RecipeText"));
        // Five more presses from tab 1 stop at 5 rather than passing it, and the recipe list holds
        // a single entry.
        Rig.Play("click ArrowDown", "click ArrowDown", "click ArrowDown", "click ArrowDown", "click ArrowDown");
        Assert.Equal(5, menu.T);
        Assert.Equal("Boots", Rig.Shown("RecipeText"));
        Assert.Single(Engine.Objects.FindAll(o => o.name == "Recipe"));
        Rig.NoErrors();
    }
}
