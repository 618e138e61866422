/*
 * Builds every prefab in code and registers a builder for each of the four levels in
 * Engine.Scenes. Register runs the item prefabs first, ending with the hero because it holds the
 * bag and exit menu, then the enemy prefabs, whose Orb, Pit, Club, Fog and BlueBomb parts are made
 * before the enemies that point at them. Each prefab is put together as ordinary scene objects
 * with Make, Box and Button, then passed to Engine.MakePrefab, which takes it and its children out
 * of Engine.Objects, so it gets no Start, Update or contacts and exists in play only as copies
 * made by Instantiate. The level builders run later, when a level is loaded, and place cameras,
 * characters and copies of these prefabs.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's loading: builds the prefabs and the four scenes in code (art is left out) and
/// registers the scenes with the stand-in: 0 title, 1 town, 2 stage, 3 final stage.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Filled by Register and read by the level builders, so Register must run before any level is
    /// loaded.
    /// </summary>
    public static GameObject HeroPrefab;
    public static GameObject BagPrefab;
    public static GameObject ExitMenuPrefab;
    public static GameObject CraftMenuPrefab;
    public static GameObject OrbPrefab;
    public static GameObject PitPrefab;
    public static GameObject ClubPrefab;
    public static GameObject GoblinPrefab;
    public static GameObject SkeletonPrefab;
    public static GameObject FogPrefab;
    public static GameObject BlueBombPrefab;
    public static GameObject HomingBombPrefab;
    public static GameObject RangerPrefab;
    public static GameObject OrbBossPrefab;
    public static GameObject GoldenBallPrefab;

    public static void Register()
    {
        MakeItemPrefabs();
        MakeEnemyPrefabs();
        // The key is the level number given to Application.LoadLevel; Engine.Frame runs the
        // builder at the end of a frame in which a load was asked for, after destroying the old
        // scene's objects, so what a builder makes gets Start on the following frame.
        Engine.Scenes[0] = Title;
        Engine.Scenes[1] = Town;
        Engine.Scenes[2] = Stage;
        Engine.Scenes[3] = FinalStage;
    }

    /// <summary>
    /// The parent is set before localPosition, so x and y are offsets from the parent: the bag's
    /// USEBtn at (4, -4) sits 4 right of and 4 below the bag.
    /// </summary>
    public static GameObject Make(string name, GameObject parent, float x, float y)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            go.transform.SetParent(parent.transform);
        }
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>
    /// A square of side size centred on the object; isTrigger picks what Engine.Contacts sends on
    /// first overlap: OnTriggerEnter2D if either box of the pair is a trigger, else
    /// OnCollisionEnter2D. Two boxes overlap when their centres are closer than the sum of their
    /// half-sides on both axes, so a side 8 box and a side 1 box meet within 4.5.
    /// </summary>
    public static Collider2D Box(GameObject go, float size, bool trigger)
    {
        Collider2D box = go.AddComponent<Collider2D>();
        box.size = new Vector2(size, size);
        box.isTrigger = trigger;
        return box;
    }

    // A clickable object that shows its own name on the screen.
    static GameObject Button(string name, GameObject parent, float x, float y)
    {
        GameObject go = Make(name, parent, x, y);
        go.AddComponent<Text>().text = name;
        return go;
    }

    /// <summary>
    /// Tagged MainCamera so Camera.main finds it; it sits at z -15, and its x and y are the origin
    /// of the screen points Program touches. CamZ is added in every level but the title.
    /// </summary>
    static GameObject Camera(bool follow)
    {
        GameObject cam = Make("Main Camera", null, 0, 0);
        cam.transform.position = new Vector3(0, 0, -15);
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        if (follow)
        {
            cam.AddComponent<CamZ>();
        }
        return cam;
    }

    /// <summary>
    /// Returns a live scene object, not yet a prefab: callers add their own components and
    /// children, then call Engine.MakePrefab themselves. hp, atk, drop and percent go to Hp, Atk,
    /// Drop1Id and Drop1Percent, and OrbPrefab must already exist because its reference is stored
    /// here.
    /// </summary>
    static GameObject Enemy(string name, int hp, int atk, int drop, int percent)
    {
        GameObject body = Make(name, null, 0, 0);
        body.tag = "Enemy";
        EnemyBattle eb = body.AddComponent<EnemyBattle>();
        eb.Hp = hp;
        eb.Atk = atk;
        eb.Drop1Id = drop;
        eb.Drop1Percent = percent;
        eb.Orb = OrbPrefab;
        body.AddComponent<Animator>();
        Box(body, 1, false);
        Make("LifeBar", body, 0, 0.8f).AddComponent<EnemyLifeBar>();
        return body;
    }

    /// <summary>
    /// Unlike Enemy, returns a finished prefab with a trigger box of the given side; components can
    /// still be added to it, as for FireBall, and copies made later take them.
    /// </summary>
    static GameObject Weapon(string name, float size)
    {
        GameObject wep = Make(name, null, 0, 0);
        wep.AddComponent<WepScript>();
        Box(wep, size, true);
        return Engine.MakePrefab(wep);
    }

    /// <summary>
    /// Each list prefab gets the one shared row prefab as its Bar.
    /// </summary>
    static GameObject List(string name, GameObject row)
    {
        GameObject list = Make(name, null, 0, 0);
        list.AddComponent<SubMenuConsum>().Bar = row;
        list.AddComponent<Rigidbody2D>();
        return Engine.MakePrefab(list);
    }

    /// <summary>
    /// Reads recipes six ints at a time, one row per recipe, rows 2.5 apart from y 4 downward; ints
    /// past the last whole group of six are ignored. Tab1's twelve ints give two rows: the first at
    /// y 4 with IdItemMake 1, WepOrEqu 0, Scrap1 1, Q1 2, Scrap2 2, Q2 1, the second at y 1.5.
    /// </summary>
    static GameObject RecipeTab(string name, int[] recipes)
    {
        GameObject tab = Make(name, null, 0, 0);
        for (int r = 0; r < recipes.Length / 6; r++)
        {
            GameObject row = Make("Recipe", tab, -5, 4 - r * 2.5f);
            ICBarInfo info = row.AddComponent<ICBarInfo>();
            info.IdItemMake = recipes[r * 6];
            info.WepOrEqu = recipes[r * 6 + 1];
            info.Scrap1 = recipes[r * 6 + 2];
            info.Q1 = recipes[r * 6 + 3];
            info.Scrap2 = recipes[r * 6 + 4];
            info.Q2 = recipes[r * 6 + 5];
            GameObject label = Make("RecipeText", row, 0, 0);
            label.AddComponent<Text>();
            label.AddComponent<ICBarText>();
        }
        return Engine.MakePrefab(tab);
    }

    static void MakeItemPrefabs()
    {
        // The row's text child keeps ItemBarTxt's EquipOrNot at 0, so it shows the parent
        // ItemBar's count and name.
        GameObject row = Make("Row", null, 0, 0);
        row.AddComponent<ItemBar>();
        GameObject rowText = Make("RowText", row, 0, 0);
        rowText.AddComponent<Text>();
        rowText.AddComponent<ItemBarTxt>();
        Engine.MakePrefab(row);

        // Five slots, y from 4 down to -4 in steps of 2; each BarEquipment.Slot is its index and
        // its ItemBarTxt uses EquipOrNot 1, so it shows only the item name.
        GameObject worn = Make("Worn", null, 0, 0);
        for (int i = 0; i < 5; i++)
        {
            GameObject slot = Make("Slot" + i, worn, -5, 4 - i * 2);
            slot.AddComponent<BarEquipment>().Slot = i;
            slot.AddComponent<Text>();
            slot.AddComponent<ItemBarTxt>().EquipOrNot = 1;
        }
        Engine.MakePrefab(worn);

        BagPrefab = Make("Bag", null, 0, 0);
        BagStart bag = BagPrefab.AddComponent<BagStart>();
        BagPrefab.AddComponent<MenuClose>();
        bag.ConsumePrefab = List("Consumables", row);
        bag.ItemsPrefab = List("Items", row);
        bag.EquipmentPrefab = worn;
        bag.ScrapPrefab = List("ScrapList", row);
        // The tabs sit at x -6, -3, 0 and 3; each passes its index to BagStart.Sorter through
        // TabChange, which finds BagStart with GetComponentInParent, so they must stay children of
        // the bag.
        string[] tabs = { "TabConsumables", "TabItems", "TabWorn", "TabScrap" };
        for (int i = 0; i < 4; i++)
        {
            Button(tabs[i], BagPrefab, -6 + i * 3, 7).AddComponent<TabChange>().i = i;
        }
        GameObject info = Make("TextInfo", BagPrefab, 4, 2);
        info.AddComponent<Text>();
        info.AddComponent<InfoText>();
        Button("USEBtn", BagPrefab, 4, -4).AddComponent<UseItemBtn>();
        // The two scroll buttons differ only in the sign of Speed.
        Button("ScrollUp", BagPrefab, 7, 4).AddComponent<BarScroll>().Speed = 100;
        Button("ScrollDown", BagPrefab, 7, -4).AddComponent<BarScroll>().Speed = -100;
        Engine.MakePrefab(BagPrefab);

        // Save and SaveAndTown find Inventory with GetComponentInParent, which works because
        // ONClICKRed parents each opened copy to the hero; Teli looks the hero up by tag instead.
        ExitMenuPrefab = Make("ExitMenu", null, 0, 0);
        ExitMenuPrefab.AddComponent<MenuClose>();
        Button("Save", ExitMenuPrefab, 0, 2).AddComponent<SaveAndTeli>().SaveOrTeli = 0;
        Button("SaveAndTown", ExitMenuPrefab, 0, 0).AddComponent<SaveAndTeli>().SaveOrTeli = 1;
        Button("Teli", ExitMenuPrefab, 0, -2).AddComponent<Teli>();
        Engine.MakePrefab(ExitMenuPrefab);

        // Recipes: item id, 0 weapon or 1 equipment, then two scrap ids with their counts.
        CraftMenuPrefab = Make("CraftMenu", null, 0, 0);
        ICMenu menu = CraftMenuPrefab.AddComponent<ICMenu>();
        CraftMenuPrefab.AddComponent<MenuClose>();
        menu.T1 = RecipeTab("Tab1", new int[] { 1, 0, 1, 2, 2, 1, 2, 0, 2, 2, 3, 1 });
        menu.T2 = RecipeTab("Tab2", new int[] { 3, 0, 3, 2, 1, 1 });
        // Tab3's rows and Tab4's row set a second scrap of id 0 with count 0; in the hero's
        // ScrapItems, index 0 is named Nothing.
        menu.T3 = RecipeTab("Tab3", new int[] { 1, 1, 1, 3, 0, 0, 2, 1, 3, 3, 0, 0 });
        menu.T4 = RecipeTab("Tab4", new int[] { 3, 1, 2, 2, 0, 0 });
        menu.T5 = RecipeTab("Tab5", new int[] { 4, 1, 1, 1, 3, 1 });
        Button("ArrowUp", CraftMenuPrefab, 6, 6).AddComponent<ArrowShifters>().ShiftUpOrDown = 0;
        Button("ArrowDown", CraftMenuPrefab, 6, -6).AddComponent<ArrowShifters>().ShiftUpOrDown = 1;
        GameObject disp = Make("DataDisp", CraftMenuPrefab, 4, 0);
        disp.AddComponent<DataDispScript>();
        GameObject dispText = Make("DataText", disp, 0, 2);
        dispText.AddComponent<Text>();
        dispText.AddComponent<TextDataDisp>();
        Button("Make", disp, 0, -4).AddComponent<MakeItemBtn>();
        Engine.MakePrefab(CraftMenuPrefab);

        // Last, because the hero prefab stores BagPrefab and ExitMenuPrefab, which exist by now.
        MakeHero();
    }

    static void MakeHero()
    {
        HeroPrefab = Make("Hero", null, 0, 0);
        HeroPrefab.tag = "Hero";
        HeroPrefab.AddComponent<Character>().Menu = BagPrefab;
        HeroPrefab.AddComponent<CharacterAnamation>();
        HeroPrefab.AddComponent<Animator>();
        Inventory ivn = HeroPrefab.AddComponent<Inventory>();
        // Engine.Copy gives each instantiated hero its own item objects only if their classes are
        // marked [Serializable]; otherwise every copy shares them with the prefab.
        ivn.ConsumableItems = new Consumables[] {
            new Consumables { ItemName = "Potion", HpPlus = 30 },
            new Consumables { ItemName = "Mana Potion", ManaPlus = 5 } };
        // Filled with empty Weapons first, so ids 4 to 20, which get no named entry, hold default
        // items rather than null; only 0 to 3 and 21 are then replaced.
        ivn.WeaponItems = new Weapons[22];
        for (int i = 0; i < ivn.WeaponItems.Length; i++)
        {
            ivn.WeaponItems[i] = new Weapons();
        }
        ivn.WeaponItems[0] = new Weapons { ItemName = "Sword", Type = 0 };
        ivn.WeaponItems[1] = new Weapons { ItemName = "Spear", Type = 1, DmgPlus = 5, ManaDrain = 1 };
        ivn.WeaponItems[2] = new Weapons { ItemName = "Sythe", Type = 2, DmgPlus = 10, ManaDrain = 2 };
        ivn.WeaponItems[3] = new Weapons { ItemName = "Wand", Type = 3, DmgPlus = 15, ManaPlus = 10, ManaDrain = 4 };
        ivn.WeaponItems[21] = new Weapons { ItemName = "Golden Sword", Type = 0, DmgPlus = 40 };
        // Likewise 25 entries, named ones at 0 to 4 and 21 to 24; index 0 is Nothing and the rest
        // use Slot 0 to 3.
        ivn.EquipmentItems = new Equipment[25];
        for (int i = 0; i < ivn.EquipmentItems.Length; i++)
        {
            ivn.EquipmentItems[i] = new Equipment();
        }
        ivn.EquipmentItems[0] = new Equipment { ItemName = "Nothing" };
        ivn.EquipmentItems[1] = new Equipment { ItemName = "Helm", Slot = 0, HpPlus = 20, Def = 2 };
        ivn.EquipmentItems[2] = new Equipment { ItemName = "Armour", Slot = 1, HpPlus = 30, Def = 3 };
        ivn.EquipmentItems[3] = new Equipment { ItemName = "Greaves", Slot = 2, HpPlus = 10, Def = 1 };
        ivn.EquipmentItems[4] = new Equipment { ItemName = "Boots", Slot = 3, ManaPlus = 5, Def = 1 };
        ivn.EquipmentItems[21] = new Equipment { ItemName = "Golden Helm", Slot = 0, HpPlus = 50, Def = 5 };
        ivn.EquipmentItems[22] = new Equipment { ItemName = "Golden Armour", Slot = 1, HpPlus = 80, Def = 8 };
        ivn.EquipmentItems[23] = new Equipment { ItemName = "Golden Greaves", Slot = 2, HpPlus = 40, Def = 4 };
        ivn.EquipmentItems[24] = new Equipment { ItemName = "Golden Boots", Slot = 3, ManaPlus = 20, Def = 3 };
        ivn.ScrapItems = new Scrap[] {
            new Scrap { ItemName = "Nothing" }, new Scrap { ItemName = "Bone" },
            new Scrap { ItemName = "Goblin Ear" }, new Scrap { ItemName = "Iron" } };

        BattleStats bs = HeroPrefab.AddComponent<BattleStats>();
        bs.Sword = Weapon("Sword", 1.2f);
        bs.Spear = Weapon("Spear", 1.2f);
        bs.Sythe = Weapon("Sythe", 1.6f);
        bs.Wand = Weapon("Wand", 1);
        // Only the wand is tagged Wand, and only its WepScript is given the FireBall prefab.
        bs.Wand.tag = "Wand";
        GameObject fireBall = Weapon("FireBall", 0.6f);
        // FireBall alone gets a Rigidbody2D, so Engine moves it by its velocity each frame, and
        // alone has TTl set here.
        fireBall.GetComponent<WepScript>().TTl = 1;
        fireBall.AddComponent<Rigidbody2D>();
        bs.Wand.GetComponent<WepScript>().FireBall = fireBall;
        Box(HeroPrefab, 1, false);

        // The touch buttons, placed where the player's thumbs reach them on the screen.
        string[] buttons = { "Up", "Left", "Down", "Right", "Z", "E" };
        float[] x = { -6, -7, -6, -5, 6, 7 };
        float[] y = { -3, -4, -5, -4, -4, -3 };
        // Dir is the index in this order, which matches Program's Buttons and ButtonObjects, so up
        // touches Up with Dir 0 and e touches E with Dir 5. Program touches each button at its
        // position minus the camera's, which Camera.ScreenPointToRay adds back, so the ray lands
        // on the button's centre inside the default 1-unit Collider.
        for (int i = 0; i < 6; i++)
        {
            GameObject button = Make(buttons[i], HeroPrefab, x[i], y[i]);
            button.AddComponent<Collider>();
            button.AddComponent<CurserMove>().Dir = i;
        }
        // HpOrMana 0 marks the hit-point text and bar, 1 the mana ones; the bars are stretched to
        // 3 by 0.3 through localScale.
        GameObject hp = Make("Hp", HeroPrefab, -6, 6);
        hp.AddComponent<Text>();
        hp.AddComponent<HpText>().HpOrMana = 0;
        GameObject mana = Make("Mana", HeroPrefab, -6, 5);
        mana.AddComponent<Text>();
        mana.AddComponent<HpText>().HpOrMana = 1;
        GameObject hpBar = Make("HpBar", HeroPrefab, -3, 6);
        hpBar.transform.localScale = new Vector3(3, 0.3f, 1);
        hpBar.AddComponent<HealthScale>().HpOrMana = 0;
        GameObject manaBar = Make("ManaBar", HeroPrefab, -3, 5);
        manaBar.transform.localScale = new Vector3(3, 0.3f, 1);
        manaBar.AddComponent<HealthScale>().HpOrMana = 1;
        Button("Red", HeroPrefab, 7, 6).AddComponent<ONClICKRed>().ExitMenu = ExitMenuPrefab;
        Engine.MakePrefab(HeroPrefab);
    }

    static void MakeEnemyPrefabs()
    {
        // Made first because Enemy stores OrbPrefab in every EnemyBattle; Pit, Club and Fog
        // likewise come before the prefabs that hold them.
        OrbPrefab = Make("Orb", null, 0, 0);
        OrbPrefab.AddComponent<Orb>();
        Box(OrbPrefab, 1, false);
        Engine.MakePrefab(OrbPrefab);

        PitPrefab = Make("Pit", null, 0, 0);
        // Pit keeps TimerBomb's default DestDelay, unlike Club (0.3), Fog (4) and BlueBomb (6).
        PitPrefab.AddComponent<DamageHit>().Dps = 10;
        PitPrefab.AddComponent<TimerBomb>();
        Box(PitPrefab, 1, true);
        Engine.MakePrefab(PitPrefab);

        ClubPrefab = Make("Club", null, 0, 0);
        ClubPrefab.AddComponent<DamageHit>().Dps = 8;
        ClubPrefab.AddComponent<TimerBomb>().DestDelay = 0.3f;
        Box(ClubPrefab, 1.5f, true);
        Engine.MakePrefab(ClubPrefab);

        FogPrefab = Make("Fog", null, 0, 0);
        FogPrefab.AddComponent<EnemyShield>().ShieldDamage = 3;
        FogPrefab.AddComponent<TimerBomb>().DestDelay = 4;
        Box(FogPrefab, 3, true);
        Engine.MakePrefab(FogPrefab);

        BlueBombPrefab = Make("BlueBomb", null, 0, 0);
        BlueBombPrefab.AddComponent<BlueBombAttack>().Fog = FogPrefab;
        BlueBombPrefab.AddComponent<TimerBomb>().DestDelay = 6;
        Box(BlueBombPrefab, 1, false);
        Engine.MakePrefab(BlueBombPrefab);

        // 30 hp and 5 attack; drops id 1 and id 2, each at 100 percent.
        GoblinPrefab = Enemy("Goblin", 30, 5, 1, 100);
        GoblinPrefab.AddComponent<OnTouch>();
        GoblinPrefab.GetComponent<EnemyBattle>().Drop2Id = 2;
        GoblinPrefab.GetComponent<EnemyBattle>().Drop2Percent = 100;
        GoblinPrefab.AddComponent<GoblinAnamate>();
        GameObject chase = Make("Chase", GoblinPrefab, 0, 0);
        GoblinRun run = chase.AddComponent<GoblinRun>();
        run.speed = 2;
        // Par points at the prefab root, but Engine.Copy maps references inside the copied
        // hierarchy to their copies, so each goblin's GoblinRun gets its own body.
        run.Par = GoblinPrefab;
        // Engine.Contacts skips pairs in which one object is an ancestor of the other, so Chase
        // and Reach never report the goblin's own body or each other.
        Box(chase, 8, true);
        GameObject reach = Make("Reach", chase, 0, 0);
        reach.AddComponent<AttackGoblin>().Pit = PitPrefab;
        Box(reach, 3, true);
        Engine.MakePrefab(GoblinPrefab);

        SkeletonPrefab = Enemy("Skeleton", 40, 5, 3, 100);
        SkeletonPrefab.AddComponent<OnTouch>();
        SkeletonPrefab.AddComponent<BlueSkelAn>();
        GameObject swing = Make("Swing", SkeletonPrefab, 0, 0);
        swing.AddComponent<BlueSkelAttack>().Club = ClubPrefab;
        Box(swing, 5, true);
        Engine.MakePrefab(SkeletonPrefab);

        // Bomb uses DamageBomb instead of OnTouch and drops id 3 at 50 percent.
        HomingBombPrefab = Enemy("Bomb", 20, 15, 3, 50);
        HomingBombPrefab.AddComponent<DamageBomb>();
        GameObject homing = Make("Homing", HomingBombPrefab, 0, 0);
        BombScript bomb = homing.AddComponent<BombScript>();
        bomb.speed = 2;
        bomb.Par = HomingBombPrefab;
        Box(homing, 10, true);
        Engine.MakePrefab(HomingBombPrefab);

        RangerPrefab = Enemy("Ranger", 50, 5, 3, 50);
        RangerPrefab.AddComponent<OnTouch>();
        GameObject gun = Make("Gun", RangerPrefab, 0, 0);
        Stage4Gun shots = gun.AddComponent<Stage4Gun>();
        shots.Bomb = BlueBombPrefab;
        shots.OffSetx = -2;
        shots.Reload = 5;
        shots.ReloadTimeMulti = 3;
        // Trigger sides set how far each part reacts: 16 for the ranger's gun, 12 for the boss's
        // drops, 10 for homing, 8 for chasing.
        Box(gun, 16, true);
        Engine.MakePrefab(RangerPrefab);

        OrbBossPrefab = Enemy("OrbBoss", 60, 10, 3, 100);
        OrbBossPrefab.AddComponent<OnTouch>();
        GameObject drops = Make("Drops", OrbBossPrefab, 0, 0);
        drops.AddComponent<Orb3Boss>().Bomb = BlueBombPrefab;
        Box(drops, 12, true);
        Engine.MakePrefab(OrbBossPrefab);

        GoldenBallPrefab = Make("GoldenBall", null, 0, 0);
        GoldenBallPrefab.AddComponent<GoldenBallScript>();
        Box(GoldenBallPrefab, 1, false);
        Engine.MakePrefab(GoldenBallPrefab);
    }

    static void Title()
    {
        // The title keeps a fixed camera; Continue shows its name, so Program can click it by that
        // name.
        Camera(false);
        Make("Ads", null, 0, 0).AddComponent<Ads>();
        Button("Continue", null, 0, 0).AddComponent<LoadScene>();
    }

    static void Town()
    {
        Camera(true);
        GameObject chest = Make("Chest", null, 0, 3);
        Chest c = chest.AddComponent<Chest>();
        c.NumberOfItems = 2;
        Box(chest, 2, true);
        // Talk texts are children, so Program prints them as Chest/Talk and Elder/Talk.
        GameObject chestTalk = Make("Talk", chest, 0, 1.5f);
        chestTalk.AddComponent<Text>();
        chestTalk.AddComponent<ChestTxt>();

        GameObject elder = Make("Elder", null, -4, 0);
        elder.AddComponent<NpcStill>().ArrayS = new string[] { "Welcome to town.", "The cave to the north-east leads to the stage.", "Bring scrap to the smith." };
        Box(elder, 2, true);
        GameObject elderTalk = Make("Talk", elder, 0, 1.5f);
        elderTalk.AddComponent<Text>();
        elderTalk.AddComponent<NpcStillTxt>();

        GameObject smith = Make("Smith", null, 4, 0);
        // Smith and Trader are both given the craft menu prefab.
        smith.AddComponent<ItemCrafter>().Menu = CraftMenuPrefab;
        Box(smith, 2, true);
        GameObject trader = Make("Trader", null, 0, -4);
        trader.AddComponent<NpcShop>().Menu = CraftMenuPrefab;
        Box(trader, 2, true);
        GameObject cave = Make("Cave", null, 5, 5);
        // LevelOn 2 is the stage's index; the cave's box is solid, so touching it gives
        // OnCollisionEnter2D.
        cave.AddComponent<Cave>().LevelOn = 2;
        Box(cave, 1, false);

        // Placed in the scene, so it keeps its prefab's name.
        Object.Instantiate(HeroPrefab, new Vector3(0, 0, 0), Quaternion.identity).name = "Hero";
    }

    static void Stage()
    {
        Camera(true);
        Object.Instantiate(GoblinPrefab, new Vector3(10, 0, 0), Quaternion.identity);
        Object.Instantiate(SkeletonPrefab, new Vector3(-10, 0, 0), Quaternion.identity);
        GameObject exit = Make("BossExit", null, 0, 16);
        exit.tag = "BossExit";
        exit.AddComponent<BossExit>().LevelOn = 1;
        Box(exit, 1, false);
        GameObject boss = Make("BossRoom", null, 0, 9);
        boss.AddComponent<BossSpawnControler>().Boss = OrbBossPrefab;
        GameObject jump = Make("LevelJump", null, 0, -8);
        LevelJump lj = jump.AddComponent<LevelJump>();
        // LvlTwo 3 is the final stage's index; RedOrb is a child Text object, printed as
        // LevelJump/RedOrb.
        lj.LvlTwo = 3;
        lj.Kc = 1;
        lj.RedOrb = Make("RedOrb", jump, 0, 0);
        lj.RedOrb.AddComponent<Text>().text = "Sealed until the boss falls";
        Box(jump, 2, true);
        // Unlike Town, no hero is placed here; Spawner is handed the hero prefab.
        Make("Spawner", null, 0, 0).AddComponent<Spawner>().Hero = HeroPrefab;
    }

    static void FinalStage()
    {
        Camera(true);
        FinalControlerScript fc = Make("FinalControler", null, 0, 0).AddComponent<FinalControlerScript>();
        fc.OrbGold = GoldenBallPrefab;
        // Each group of four fields shares one prefab.
        fc.Ranger1 = fc.Ranger2 = fc.Ranger3 = fc.Ranger4 = RangerPrefab;
        fc.Meli1 = fc.Meli2 = fc.Meli3 = fc.Meli4 = GoblinPrefab;
        fc.Bomb1 = fc.Bomb2 = fc.Bomb3 = fc.Bomb4 = HomingBombPrefab;
        fc.Boss = OrbBossPrefab;
        GameObject exit = Make("StageExit", null, 6, 0);
        exit.AddComponent<StageFinalScr>().LevelOn = 1;
        Box(exit, 1, false);
        Make("Spawner", null, 3, 0).AddComponent<Spawner>().Hero = HeroPrefab;
    }
}
