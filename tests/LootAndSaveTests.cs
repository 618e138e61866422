/*
 * Tests of the combat-to-loot path and of saving: weapon hits reduce an enemy's Hp by damage less
 * defence, the killed enemy drops an orb that turns into scrap when the hero touches it, and a
 * saved inventory is reloaded, with its stats, on the hero of the next scene.
 */
using UnityEngine;
using Xunit;

public class LootAndSaveTests
{
    [Fact]
    public void WeaponHitsTakeDamageLessDefenceAndTheDropOrbGivesScrap()
    {
        Rig.Fresh();
        GameObject hero = Rig.Hero(-6, 0);
        GameObject orb = Rig.Prefab("Orb");
        orb.AddComponent<Orb>();
        Scenes.Box(orb, 1, false);
        GameObject enemy = Rig.Make("Goblin", null, 0, 0);
        enemy.tag = "Enemy";
        EnemyBattle eb = enemy.AddComponent<EnemyBattle>();
        eb.Hp = 12;
        eb.Defence = 2;
        eb.Drop1Id = 2;
        eb.Drop1Percent = 100;
        eb.Orb = orb;
        Scenes.Box(enemy, 1, false);
        GameObject sword = Rig.Trigger("Sword", null, 0, 3, 1);
        WepScript wep = sword.AddComponent<WepScript>();
        wep.Damage = 7;
        wep.TTl = 100;

        Engine.Step(1);
        // A hit counts only when the sword enters the enemy, so it is moved out and back in for
        // each hit. 7 − 2 = 5 a hit: 12 → 7 → 2 → dead.
        sword.transform.position = new Vector3(0, 0.5f, 0);
        Engine.Step(1);
        Assert.Equal(7, eb.Hp);
        Assert.Null(GameObject.Find("Orb(Clone)"));

        sword.transform.position = new Vector3(0, 3, 0);
        Engine.Step(1);
        sword.transform.position = new Vector3(0, 0.5f, 0);
        Engine.Step(1);
        Engine.Step(1);
        sword.transform.position = new Vector3(0, 3, 0);
        Engine.Step(1);
        sword.transform.position = new Vector3(0, 0.5f, 0);
        Engine.Step(1);
        Assert.True(enemy == null);
        // Drop1Percent 100 makes sure the drop happens, and the orb carries Drop1Id 2 as its first
        // id.
        Orb dropped = GameObject.Find("Orb(Clone)").GetComponent<Orb>();
        Assert.Equal(new[] { 2, 0, 0 }, new[] { dropped.Id1, dropped.Id2, dropped.Id3 });

        // Touching the orb adds one item to scrap index 2 and removes the orb.
        hero.transform.position = new Vector3(0, 0, 0);
        Engine.Step(1);
        Scrap[] scrap = hero.GetComponent<Inventory>().ScrapItems;
        Assert.Equal(new[] { 0, 0, 1 }, new[] { scrap[0].InBag, scrap[1].InBag, scrap[2].InBag });
        Assert.Null(GameObject.Find("Orb(Clone)"));
        Rig.NoErrors();
    }

    [Fact]
    public void SavedBagAndSlotsComeBackOnTheHeroOfTheNextScene()
    {
        Rig.Fresh();
        // Scene 1 is built as a bare hero, so all the restored state must come from the save.
        Engine.Scenes[1] = () => Rig.Hero(0, 0);
        GameObject hero = Rig.Hero(0, 0);
        Engine.Step(1);
        Inventory ivn = hero.GetComponent<Inventory>();
        ivn.ConsumableItems[1].InBag = 3;
        ivn.ScrapItems[2].InBag = 5;
        ivn.SlotHelm = 2;
        ivn.SlotWep = 1;
        ivn.Save();

        Application.LoadLevel(1);
        Engine.Step(2);

        Assert.True(hero == null);
        GameObject next = GameObject.FindGameObjectWithTag("Hero");
        Inventory loaded = next.GetComponent<Inventory>();
        Assert.Equal(3, loaded.ConsumableItems[1].InBag);
        Assert.Equal(5, loaded.ScrapItems[2].InBag);
        Assert.Equal(2, loaded.SlotHelm);
        Assert.Equal(1, loaded.SlotWep);
        BattleStats bs = next.GetComponent<BattleStats>();
        // Stats are recomputed from the loaded slots, and HpLeft is filled up to the new HpBase of
        // 120.
        Assert.Equal(120, bs.HpBase);
        Assert.Equal(120, bs.HpLeft);
        Assert.Equal(9, bs.Damage);
        Assert.Equal(3, bs.Defence);
        Assert.Equal(1, bs.WepSlot);
        Rig.NoErrors();
    }
}
