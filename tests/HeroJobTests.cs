/*
 * Play-through tests of the hero's jobs, started from a save: Rig.Continue takes pairs of save
 * keys and values, and Rig.Play feeds input steps such as "left 1", "z 1", "click Name" or "wait
 * n". They cover attacking, the HUD bars, death, the bag and its item use, chests, the elder's
 * talk, the smith's crafting, and saving through the exit menu or Teli. Assertions read hero
 * components, shown text through Rig.Shown, spawned clones and PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class HeroJobTests
{
    [Fact]
    public void ZSpendsManaAndPutsTheWornWandOnTheFacingSideWhichShootsAFireBall()
    {
        Rig.Continue("SlotWep", 3);
        GameObject hero = Rig.Hero();
        // Facing left puts the wand 1.4 units to the hero's left. The fireball it shoots moves
        // left at 4 and carries the same Damage 20.
        Rig.Play("left 1", "z 1");
        Assert.Equal(16, hero.GetComponent<BattleStats>().ManaLeft);
        GameObject wand = GameObject.Find("Wand(Clone)");
        Assert.Same(hero.transform, wand.transform.parent);
        Assert.Equal(hero.transform.position.x - 1.4f, wand.transform.position.x, 3);
        Assert.Equal(20, wand.GetComponent<WepScript>().Damage);
        GameObject fire = GameObject.Find("FireBall(Clone)");
        Assert.Equal(new Vector2(-4, 0), fire.GetComponent<Rigidbody2D>().velocity);
        Assert.Equal(20, fire.GetComponent<WepScript>().Damage);
        Rig.NoErrors();
    }

    [Fact]
    public void TheHudShowsHpAndManaAndScalesTheBars()
    {
        Rig.Continue("SlotWep", 1);
        Assert.Equal("Hp: 100/100", Rig.Shown("Hp"));
        // One z swing with weapon slot 1 costs one mana, and the hit then takes 30 Hp.
        Rig.Play("z 1");
        Rig.Hero().GetComponent<BattleStats>().OnHitTaken(30);
        Rig.Play("wait 1");
        Assert.Equal("Hp: 70/100", Rig.Shown("Hp"));
        Assert.Equal("Mana: 9/10", Rig.Shown("Mana"));
        // A full bar has x scale 3: 3 × 70/100 = 2.1 for Hp and 3 × 9/10 = 2.7 for mana.
        Assert.Equal(2.1f, GameObject.Find("HpBar").transform.localScale.x, 3);
        Assert.Equal(2.7f, GameObject.Find("ManaBar").transform.localScale.x, 3);
    }

    [Fact]
    public void GoblinPitsHurtLessDefenceAndDeathWipesTheSaveButTheWornWeapon()
    {
        // With helm slot 1, HpBase is 120 and Defence is 2.
        Rig.Continue("LoadScene", 2, "SlotHelm", 1, "SlotWep", 1, "ScrapItems1", 5);
        BattleStats bs = Rig.Hero().GetComponent<BattleStats>();
        Rig.Play("right 60");
        // Steps until the first loss of Hp, with a cap of 400 frames.
        for (int i = 0; i < 400 && bs.HpLeft == 120; i++)
        {
            Engine.Step(1);
        }
        // 120 − 112 = 8 lost, so a pit hits for 10 before Defence 2.
        Assert.Equal(112, bs.HpLeft);

        // Waiting out the death returns to scene 1. The worn weapon is back in the bag while the
        // scrap and the worn helm are cleared.
        Rig.Play("wait 3000");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1, PlayerPrefs.GetInt("WeaponItems1"));
        Assert.Equal(0, PlayerPrefs.GetInt("ScrapItems1"));
        Assert.Equal(0, PlayerPrefs.GetInt("SlotHelm"));
        Rig.NoErrors();
    }

    [Fact]
    public void TheBagOpensOnItsTabsScrollsAndCloses()
    {
        Rig.Continue("ConsumableItems0", 2, "ConsumableItems1", 1, "WeaponItems1", 1, "EquipmentItems1", 1, "ScrapItems2", 3);
        Character ch = Rig.Hero().GetComponent<Character>();
        Rig.Play("e 1");
        Assert.Same(Rig.Hero().transform, GameObject.Find("Bag(Clone)").transform.parent);
        Assert.Equal(0, ch.CanWalk);
        // The bag opens on the consumables tab and blocks walking until it is closed.
        Assert.Equal(new[] { "2 Potion", "1 Mana Potion" }, Rows());

        Rig.Play("click TabItems");
        Assert.Equal(new[] { "1 Spear", "1 Helm" }, Rows());
        Rig.Play("click TabWorn");
        Assert.Equal("HeadSlot:Nothing", Rig.Shown("Slot0"));
        Assert.Equal("Weapon:Sword", Rig.Shown("Slot4"));
        // The worn tab lists one slot per line. Its totals text starts with the base Hp.
        Assert.StartsWith("Totals: \n\nHpBase= 100", Rig.Shown("TextInfo"));
        Rig.Play("click TabScrap");
        Assert.Equal(new[] { "3 Goblin Ear" }, Rows());

        Rig.Play("click TabConsumables");
        float y = GameObject.Find("Consumables(Clone)").transform.position.y;
        // ScrollUp moves the list up by more than 0.3 over ten frames.
        Rig.Play("click ScrollUp", "wait 10");
        Assert.True(GameObject.Find("Consumables(Clone)").transform.position.y > y + 0.3f);

        Rig.Play("click Bag(Clone)");
        Assert.Null(GameObject.Find("Bag(Clone)"));
        Assert.Equal(1, ch.CanWalk);
        Rig.NoErrors();
    }

    /// <summary>
    /// Returns the row texts in the order their objects appear in Engine.Objects.
    /// </summary>
    static string[] Rows()
    {
        return Engine.Objects.FindAll(o => o.name == "RowText").ConvertAll(o => o.GetComponent<UnityEngine.UI.Text>().text).ToArray();
    }

    [Fact]
    public void ClickingARowShowsItsInfoAndPointsTheUseButtonAtIt()
    {
        Rig.Continue("WeaponItems1", 1, "EquipmentItems1", 1);
        // Row 2 on the items tab is the helm, so the use button is set to ID 1, Type 1. Row 1, the
        // spear, sets it to ID 1, Type 3.
        Rig.Play("e 1", "click TabItems", "click Row(Clone) 2");
        // Each bonus is shown as its current value --> its value with this item worn.
        Assert.Equal("Helm\nQuantity: 1\nHp Bonus: 0 --> 20\nMana Bonus: 0 --> 0\nDefence: 0 --> 2\nDamage Bonus : 0 --> 0", Rig.Shown("TextInfo"));
        UseItemBtn use = GameObject.Find("USEBtn").GetComponent<UseItemBtn>();
        Assert.Equal(new[] { 1, 1 }, new[] { use.ID, use.Type });

        Rig.Play("click Row(Clone) 1");
        Assert.StartsWith("Spear\nQuantity: 1\nHp Bonus: 0 --> 0", Rig.Shown("TextInfo"));
        Assert.Equal(new[] { 1, 3 }, new[] { use.ID, use.Type });
        Rig.NoErrors();
    }

    [Fact]
    public void UseDrinksAPotionAndWearsArmourAndWeaponsPuttingTheOldPieceBack()
    {
        Rig.Continue("ConsumableItems0", 2, "WeaponItems1", 1, "EquipmentItems1", 1, "EquipmentItems21", 1);
        GameObject hero = Rig.Hero();
        BattleStats bs = hero.GetComponent<BattleStats>();
        Inventory ivn = hero.GetComponent<Inventory>();
        bs.OnHitTaken(50);
        // 100 − 50 + 30 = 80, so a potion heals 30 and one of the two is used.
        Rig.Play("e 1", "click Row(Clone)", "click USEBtn");
        Assert.Equal(80, bs.HpLeft);
        Assert.Equal(1, ivn.ConsumableItems[0].InBag);

        Rig.Play("click TabItems", "click Row(Clone) 2", "click USEBtn");
        // Wearing the helm takes it out of the bag. Index 0 does not return to the bag when it is
        // replaced, which is why EquipmentItems[0] stays 0.
        Assert.Equal(1, ivn.SlotHelm);
        Assert.Equal(0, ivn.EquipmentItems[1].InBag);
        Assert.Equal(0, ivn.EquipmentItems[0].InBag);
        Assert.Equal(new[] { 120, 2 }, new[] { bs.HpBase, bs.Defence });

        // Helm 21 replaces helm 1, which goes back into the bag, and the totals rise to 150 Hp and
        // 5 Defence.
        Rig.Play("click Row(Clone) 3", "click USEBtn");
        Assert.Equal(21, ivn.SlotHelm);
        Assert.Equal(1, ivn.EquipmentItems[1].InBag);
        Assert.Equal(new[] { 150, 5 }, new[] { bs.HpBase, bs.Defence });

        // The spear is worn in the same way, and WeaponItems[0] is not put back into the bag.
        Rig.Play("click Row(Clone) 1", "click USEBtn");
        Assert.Equal(1, ivn.SlotWep);
        Assert.Equal(0, ivn.WeaponItems[1].InBag);
        Assert.Equal(0, ivn.WeaponItems[0].InBag);
        Assert.Equal(new[] { 10, 1, 1 }, new[] { bs.Damage, bs.WepSlot, bs.ManaDrain });
        Rig.NoErrors();
    }

    [Fact]
    public void TheChestShowsWhatItHoldsThenGivesItAndGoes()
    {
        Rig.Continue();
        Character ch = Rig.Hero().GetComponent<Character>();
        // The first z shows the find and holds the hero. The second z gives the potions, frees the
        // hero and removes the chest.
        Rig.Play("up 18", "z 1");
        Assert.Equal("You found 2 Potion", Rig.Shown("Talk"));
        Assert.Equal(0, ch.CanWalk);
        Rig.PassThrough(GameObject.Find("Chest"));
        Rig.Play("z 1");
        Assert.Equal(2, Rig.Hero().GetComponent<Inventory>().ConsumableItems[0].InBag);
        Assert.Equal(1, ch.CanWalk);
        Assert.Null(GameObject.Find("Chest"));

        // A second chest whose own bubble starts hidden shows its find in that bubble.
        GameObject chest = Rig.Trigger("Chest", null, 0, 2, 2);
        chest.AddComponent<Chest>().ItemId = 1;
        GameObject talk = Rig.Make("Talk", chest, 0, 1.5f);
        talk.AddComponent<UnityEngine.UI.Text>();
        talk.AddComponent<ChestTxt>();
        talk.SetActive(false);
        // The hidden bubble is switched on to show this chest's find.
        Rig.Play("wait 1", "z 1");
        Assert.True(talk.activeSelf);
        Assert.Equal("You found 1 Mana Potion", Rig.Shown("Talk"));
        Rig.NoErrors();
    }

    [Fact]
    public void TheElderStepsThroughItsLinesThenClosesAndFreesTheHero()
    {
        Rig.Continue();
        Character ch = Rig.Hero().GetComponent<Character>();
        // Each z moves to the elder's next line. After the last line the bubble is removed and
        // walking is restored.
        Rig.Play("left 30", "key z");
        Assert.Equal("Welcome to town.", Rig.Shown("Talk"));
        Assert.Equal(0, ch.CanWalk);
        Rig.PassThrough(GameObject.Find("Elder"));
        Rig.Play("key z", "key z");
        Assert.Equal("Bring scrap to the smith.", Rig.Shown("Talk"));
        Rig.Play("key z");
        Assert.Null(GameObject.Find("Talk"));
        Assert.Equal(1, ch.CanWalk);
        Rig.NoErrors();
    }

    [Fact]
    public void TheSmithsMenuStepsTabsShowsARecipeAndMakesItFromScrap()
    {
        Rig.Continue("ScrapItems1", 2, "ScrapItems2", 1);
        GameObject hero = Rig.Hero();
        Inventory ivn = hero.GetComponent<Inventory>();
        Rig.Play("right 30", "z 1");
        Assert.Same(hero.transform, GameObject.Find("CraftMenu(Clone)").transform.parent);
        Assert.Equal(0, hero.GetComponent<Character>().CanWalk);
        // ArrowDown steps to the next tab and ArrowUp steps back.
        Rig.Play("click ArrowDown");
        Assert.Equal("Wand", Rig.Shown("RecipeText"));
        Rig.Play("click ArrowUp", "click Recipe 1");
        // Scrap 1 shows as Bone and scrap 2 as Goblin Ear. The spear needs 2 and 1 of them, and
        // the save holds exactly that.
        Assert.Equal("Item: Spear\nHave: 0\nRequire: 2  Bone\nHave: 2\nRequire: 1  Goblin Ear\nHave: 1\n", Rig.Shown("DataText"));

        // Making the spear spends all the scrap it needs and adds one spear.
        Rig.Play("click Make");
        Assert.Equal(new[] { 1, 0, 0 }, new[] { ivn.WeaponItems[1].InBag, ivn.ScrapItems[1].InBag, ivn.ScrapItems[2].InBag });
        Rig.Play("click CraftMenu(Clone)");
        Assert.Null(GameObject.Find("CraftMenu(Clone)"));
        Assert.Equal(1, hero.GetComponent<Character>().CanWalk);
        Rig.NoErrors();
    }

    [Fact]
    public void TheExitMenuSavesBagSlotsAndSceneForTheNextRun()
    {
        Rig.Continue("SlotWep", 1);
        // The prefs path is kept so a new game can read the same save.
        string prefs = PlayerPrefs.FilePath;
        Rig.Play("up 18", "z 1", "z 1", "click Red");
        Assert.Same(Rig.Hero().transform, GameObject.Find("ExitMenu(Clone)").transform.parent);
        Rig.Play("click Save");

        // Continue in the new game must restore scene 1, the two chest potions and weapon slot 1.
        Rig.Game(prefs);
        Rig.Play("click Continue", "wait 1");
        Inventory ivn = Rig.Hero().GetComponent<Inventory>();
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(2, ivn.ConsumableItems[0].InBag);
        Assert.Equal(1, ivn.SlotWep);
        Rig.NoErrors();
    }

    [Fact]
    public void TeliSavesAndGoesToTown()
    {
        Rig.Continue("LoadScene", 2);
        // Scrap set straight on the inventory must be saved when Teli is used.
        Rig.Hero().GetComponent<Inventory>().ScrapItems[3].InBag = 2;
        Rig.Play("click Red", "click Teli");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1, PlayerPrefs.GetInt("LevelOn"));
        Assert.Equal(2, PlayerPrefs.GetInt("ScrapItems3"));
        Rig.NoErrors();
    }
}
