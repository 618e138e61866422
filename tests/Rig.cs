using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Small layouts for the tests: a fresh engine with its own PlayerPrefs file, and a hero.
/// </summary>
public static class Rig
{
    public static void Fresh()
    {
        Engine.Reset(Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid() + ".prefs"), 1);
    }

    /// <summary>
    /// A fresh engine running the example's game, at the title scene.
    /// </summary>
    public static void Game()
    {
        Game(Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid() + ".prefs"));
    }

    /// <summary>
    /// The game continued from a save holding the given PlayerPrefs (key, value, key, value ...),
    /// ten frames after its scene started.
    /// </summary>
    public static void Continue(params object[] saved)
    {
        Game();
        for (int i = 0; i < saved.Length; i += 2)
        {
            PlayerPrefs.SetInt((string)saved[i], (int)saved[i + 1]);
        }
        Play("click Continue", "wait 10");
    }

    public static void Game(string prefsPath)
    {
        Program.Start(prefsPath, 1);
    }

    public static void Play(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.Play(line);
        }
    }

    public static GameObject Hero()
    {
        return GameObject.FindGameObjectWithTag("Hero");
    }

    // The text of the first active object of that name.
    public static string Shown(string name)
    {
        return GameObject.Find(name).GetComponent<UnityEngine.UI.Text>().text;
    }

    public static GameObject Make(string name, GameObject parent, float x, float y)
    {
        return Scenes.Make(name, parent, x, y);
    }

    public static GameObject Trigger(string name, GameObject parent, float x, float y, float size)
    {
        GameObject go = Make(name, parent, x, y);
        Scenes.Box(go, size, true);
        return go;
    }

    // Something other than the hero enters the trigger and leaves it again.
    public static void PassThrough(GameObject trigger)
    {
        GameObject stone = Make("Stone", null, trigger.transform.position.x, trigger.transform.position.y);
        Scenes.Box(stone, 1, false);
        Engine.Step(1);
        stone.transform.position = new Vector3(50, 50, 0);
        Engine.Step(1);
    }

    public static GameObject Prefab(string name)
    {
        return Engine.MakePrefab(new GameObject(name));
    }

    /// <summary>
    /// Named and tagged "Hero", with Character, Inventory (a helm at equipment 2, a spear at
    /// weapon 1) and BattleStats, and a solid 1 by 1 box.
    /// </summary>
    public static GameObject Hero(float x, float y)
    {
        GameObject hero = Make("Hero", null, x, y);
        hero.tag = "Hero";
        hero.AddComponent<Character>();
        Inventory ivn = hero.AddComponent<Inventory>();
        ivn.ConsumableItems = new Consumables[] { new Consumables(), new Consumables() };
        ivn.EquipmentItems = new Equipment[] { new Equipment(), new Equipment(), new Equipment { Slot = 0, HpPlus = 20, Def = 3 } };
        ivn.ScrapItems = new Scrap[] { new Scrap(), new Scrap(), new Scrap() };
        ivn.WeaponItems = new Weapons[] { new Weapons(), new Weapons { Type = 1, DmgPlus = 4 } };
        hero.AddComponent<BattleStats>();
        Scenes.Box(hero, 1, false);
        return hero;
    }

    public static void NoErrors()
    {
        Assert.Empty(Engine.Errors);
    }
}
