/*
 * Builds each scene by hand on a fresh engine and steps it frame by frame: one test drives an
 * NpcShop trigger with Z presses, and the other clicks a SaveAndTeli button and checks what lands
 * in PlayerPrefs and which scene loads.
 */
using UnityEngine;
using Xunit;

public class ShopAndTeleportTests
{
    [Fact]
    public void ShopNpcOpensItsMenuOnTheHeroAndClosesItOnTheNextZ()
    {
        Rig.Fresh();
        GameObject menu = Rig.Prefab("ShopMenu");
        GameObject npc = Rig.Trigger("Trader", null, 0, 0, 2);
        npc.AddComponent<NpcShop>().Menu = menu;
        GameObject hero = Rig.Hero(0, 0.5f);
        Character ch = hero.GetComponent<Character>();
        Engine.Step(2);

        Engine.PressKey("z");
        Engine.Step(1);
        GameObject shop = GameObject.Find("ShopMenu(Clone)");
        Assert.Same(hero.transform, shop.transform.parent);
        Assert.Equal(0, ch.CanWalk);

        // A stone entering and leaving the trigger between the two presses must not stop the next
        // Z from closing the shop.
        Rig.PassThrough(npc);
        Engine.PressKey("z");
        Engine.Step(1);
        // Unity's overloaded == reports a destroyed object as null, which Assert.Null on the bare
        // reference would not.
        Assert.True(shop == null);
        Assert.Equal(1, ch.CanWalk);
        Rig.NoErrors();
    }

    [Fact]
    public void SaveAndTeliOneSavesTheBagAndGoesToTown()
    {
        Rig.Fresh();
        Engine.Scenes[1] = () => Rig.Make("Town", null, 0, 0);
        GameObject hero = Rig.Hero(0, 0);
        GameObject button = Rig.Make("SaveAndTown", hero, 0, 0);
        button.AddComponent<SaveAndTeli>().SaveOrTeli = 1;
        Engine.Step(1);
        // Set after the first frame, so the click must write this 4 to the key ConsumableItems1.
        hero.GetComponent<Inventory>().ConsumableItems[1].InBag = 4;

        Engine.Click(button);
        Engine.Step(1);

        Assert.Equal(4, PlayerPrefs.GetInt("ConsumableItems1"));
        Assert.Equal(1, PlayerPrefs.GetInt("LevelOn"));
        Assert.Equal(1, Application.loadedLevel);
        Assert.NotNull(GameObject.Find("Town"));
        Rig.NoErrors();
    }
}
