/*
 * Scripted-scene tests of the enemy behaviours: each test builds a small scene with Rig, places
 * the hero, advances the engine by frames or seconds, and asserts on positions, animator integers,
 * spawned clones and the hero's remaining Hp. Most tests call Rig.Fresh first and Rig.NoErrors
 * last, so each one starts clean and also fails on any error logged along the way. Durations
 * passed to Seconds usually end a little past a timer boundary, such as 3.1 for a 3-second cycle,
 * so the assertion lands just after the event it expects.
 */
using System;
using UnityEngine;
using Xunit;

public class EnemyTests
{
    /// <summary>
    /// Rounds to the nearest whole frame, so a duration that is not a multiple of Engine.FrameTime
    /// gains or loses up to half a frame; that is why the tests pad their waits.
    /// </summary>
    static void Seconds(float s)
    {
        Engine.Step((int)Math.Round(s / Engine.FrameTime));
    }

    /// <summary>
    /// Matches the exact name, so Instantiate's "(Clone)" suffix tells spawned copies apart from
    /// their prefab.
    /// </summary>
    static int Count(string name)
    {
        return Engine.Objects.FindAll(o => o.name == name).Count;
    }

    /// <summary>
    /// Hp starts at 100 in a fresh scene, so every expected value in these tests is 100 minus the
    /// damage taken.
    /// </summary>
    static int Hp()
    {
        return Rig.Hero().GetComponent<BattleStats>().HpLeft;
    }

    [Fact]
    public void GoblinChasesStopsInAttackRangeWindsUpThenPlacesFourPitsThatFollowIt()
    {
        Rig.Fresh();
        GameObject goblin = Rig.Make("Goblin", null, 0, 0);
        goblin.AddComponent<Animator>();
        goblin.AddComponent<GoblinAnamate>();
        GameObject chase = Rig.Trigger("Chase", goblin, 0, 0, 8);
        GoblinRun run = chase.AddComponent<GoblinRun>();
        run.speed = 2;
        run.Par = goblin;
        AttackGoblin attack = Rig.Trigger("Reach", chase, 0, 0, 3).AddComponent<AttackGoblin>();
        attack.Pit = Rig.Prefab("Pit");
        Rig.Hero(4, 0);

        // Speed 2 for 1.5 s could carry the goblin 3 units, but it must stop about 2 units short
        // of the hero at x 4 and report AtkRange 1.
        Seconds(1.5f);
        Assert.Equal(1, run.AtkRange);
        // The stopping point is kept so the test can show the goblin stays still while it attacks.
        float x = goblin.transform.position.x;
        Assert.InRange(x, 2f, 2.1f);
        Seconds(1.6f);
        Assert.Equal(1, attack.Attacking);
        Assert.Equal(1, goblin.GetComponent<Animator>().GetInteger("Attack"));
        // At this point the wind-up is showing but no pit exists yet; pits appear only once it
        // ends.
        Assert.Equal(0, Count("Pit(Clone)"));
        Seconds(0.6f);
        Assert.Equal(0, goblin.GetComponent<Animator>().GetInteger("Attack"));
        Assert.Equal(x, goblin.transform.position.x);
        // Find returns one of the four pits, and the expected offset of 2.2 ahead of the goblin is
        // checked on that one.
        GameObject pit = GameObject.Find("Pit(Clone)");
        Assert.Equal(4, Count("Pit(Clone)"));
        Assert.Same(attack.transform, pit.transform.parent);
        Assert.Equal(x + 2.2f, pit.transform.position.x, 3);
        Rig.NoErrors();
    }

    [Fact]
    public void BlueSkeletonWarnsThenSwingsOnTheSideTheHeroIsOnAfterTheWarning()
    {
        Rig.Fresh();
        GameObject skel = Rig.Make("Skeleton", null, 0, 0);
        skel.AddComponent<Animator>();
        skel.AddComponent<BlueSkelAn>();
        BlueSkelAttack attack = Rig.Trigger("Swing", skel, 0, 0, 5).AddComponent<BlueSkelAttack>();
        attack.Club = Rig.Prefab("Club");
        // The hero starts on the right, 1.5 units from the skeleton.
        GameObject hero = Rig.Hero(1.5f, 0);

        // About 3 s pass before the first warning, which shows as Attack 1 on the animator.
        Seconds(3.1f);
        Assert.Equal(1, skel.GetComponent<Animator>().GetInteger("Attack"));
        Seconds(0.2f);
        Assert.Equal(0, attack.IsAttack);
        GameObject club = GameObject.Find("Club(Clone)");
        // The club lands at x 2, on the hero's side.
        Assert.Equal(2f, club.transform.position.x, 3);
        Assert.Same(attack.transform, club.transform.parent);

        // After another cycle, IsAttack is back at 1 for the next warning. Moving the hero to the
        // left during that warning must flip the next club to x -2.
        Seconds(3);
        Assert.Equal(1, attack.IsAttack);
        hero.transform.position = new Vector3(-1.5f, 0, 0);
        Seconds(0.2f);
        // FindLast is used because the first club may still exist. It picks the newest clone,
        // assuming Engine.Objects is kept in creation order.
        Assert.Equal(-2f, Engine.Objects.FindLast(o => o.name == "Club(Clone)").transform.position.x, 3);
        Rig.NoErrors();
    }

    [Fact]
    public void BombKnightDropsABombAboveItselfEveryCycleUntilTheHeroLeaves()
    {
        Rig.Fresh();
        GameObject knight = Rig.Trigger("Knight", null, 0, 0, 6);
        knight.AddComponent<KnightGrass>().Bomb = Rig.Prefab("Bomb");
        GameObject hero = Rig.Hero(1, 0);
        Seconds(3.1f);
        GameObject bomb = GameObject.Find("Bomb(Clone)");
        // The bomb spawns 3.2 above the knight and is parented to it.
        Assert.Equal(new Vector2(0, 3.2f), (Vector2)bomb.transform.position);
        Assert.Same(knight.transform, bomb.transform.parent);

        hero.transform.position = new Vector3(10, 0, 0);
        // Six more seconds would cover further cycles, but with the hero out of range the count
        // stays at the single first bomb.
        Seconds(6);
        Assert.Equal(1, Count("Bomb(Clone)"));
        Rig.NoErrors();
    }

    [Fact]
    public void HomingBombRunsOntoTheHeroAndHurtsByItsAtk()
    {
        Rig.Fresh();
        GameObject bomb = Rig.Make("Bomb", null, 0, 0);
        bomb.AddComponent<EnemyBattle>().Atk = 15;
        bomb.AddComponent<DamageBomb>();
        Scenes.Box(bomb, 1, false);
        BombScript homing = Rig.Trigger("Homing", bomb, 0, 0, 6).AddComponent<BombScript>();
        homing.speed = 2;
        homing.Par = bomb;
        Rig.Hero(2.5f, 0);
        // 0.3 s at speed 2 is 0.6 units, so x is checked within 0.5 to 0.7.
        Seconds(0.3f);
        Assert.InRange(bomb.transform.position.x, 0.5f, 0.7f);
        Seconds(0.5f);
        // 100 − Atk 15 = 85. The bomb is destroyed on contact.
        Assert.Equal(85, Hp());
        Assert.True(bomb == null);
        Rig.NoErrors();
    }

    [Fact]
    public void BlueBombLeavesFogThatTimesOut()
    {
        Rig.Fresh();
        GameObject fog = Rig.Prefab("Fog");
        fog.AddComponent<TimerBomb>().DestDelay = 0.5f;
        GameObject bomb = Rig.Make("BlueBomb", null, 2, 0);
        bomb.AddComponent<BlueBombAttack>().Fog = fog;
        Scenes.Box(bomb, 1, false);
        Rig.Hero(2.5f, 0);
        // A single frame with the hero overlapping is enough to remove the bomb and leave fog
        // where the bomb stood.
        Engine.Step(1);
        Assert.True(bomb == null);
        Assert.Equal(new Vector2(2, 0), (Vector2)GameObject.Find("Fog(Clone)").transform.position);
        // 0.52 s is just past the fog's 0.5 s DestDelay.
        Seconds(0.52f);
        Assert.Null(GameObject.Find("Fog(Clone)"));
        Rig.NoErrors();
    }

    [Fact]
    public void MushroomDropsFourBombsAndWindsUpItsFogWhileFogAloneStaysPut()
    {
        Rig.Fresh();
        GameObject mush = Rig.Make("Mushroom", null, 0, 0);
        mush.AddComponent<Animator>();
        mush.AddComponent<MushAnamate>();
        MushAttacking attack = Rig.Trigger("Spores", mush, 0, 0, 8).AddComponent<MushAttacking>();
        attack.Bomb = Rig.Prefab("Bomb");
        attack.Fog = Rig.Prefab("Fog");
        St4A1 fogOnly = Rig.Trigger("FogMaker", null, 0, 0, 8).AddComponent<St4A1>();
        fogOnly.AttackSpeed = 1;
        fogOnly.Fog = Rig.Prefab("Mist");
        Rig.Hero(1, 0);

        // By 4.1 s there are four bombs, and the one found is at (6, 0). The fog-only maker has
        // not produced mist yet.
        Seconds(4.1f);
        Assert.Equal(4, Count("Bomb(Clone)"));
        Assert.Equal(new Vector2(6, 0), (Vector2)GameObject.Find("Bomb(Clone)").transform.position);
        Assert.Equal(0, Count("Mist(Clone)"));
        Seconds(1);
        // The mist from the fog-only maker is not parented to anything, so it stays where it was
        // placed.
        Assert.Null(GameObject.Find("Mist(Clone)").transform.parent);

        // At about 19.9 s in total, the mushroom's fog wind-up is showing and no fog exists yet.
        // 0.2 s later the wind-up ends and fog is parented to the attack trigger.
        Seconds(14.8f);
        Assert.Equal(1, mush.GetComponent<Animator>().GetInteger("Attack"));
        Assert.Equal(0, Count("Fog(Clone)"));
        Seconds(0.2f);
        Assert.Equal(0, mush.GetComponent<Animator>().GetInteger("Attack"));
        Assert.Same(attack.transform, GameObject.Find("Fog(Clone)").transform.parent);
        Rig.NoErrors();
    }

    [Fact]
    public void ChargerDashesToWhereTheHeroStoodAndTheBoneIsRemovedAfterArriving()
    {
        Rig.Fresh();
        GameObject charger = Rig.Make("Charger", null, 0, 0);
        Charge charge = Rig.Trigger("Sight", charger, 0, 0, 10).AddComponent<Charge>();
        charge.speed = 5;
        charge.Par = charger;
        GameObject bone = Rig.Make("Bone", null, 0, -4);
        BoneMove move = bone.AddComponent<BoneMove>();
        move.speed = 10;
        move.Par = bone;
        GameObject hero = Rig.Hero(3, 0);

        // The hero moves up after 0.32 s, once the dash has started. The charger's y stays 0
        // because it heads for where the hero was.
        Seconds(0.32f);
        hero.transform.position = new Vector3(3, 3, 0);
        Seconds(0.3f);
        Assert.Equal(0f, charger.transform.position.y);
        float x = charger.transform.position.x;
        Assert.InRange(x, 1.3f, 1.6f);
        // x is unchanged 0.25 s later, which shows the charger has stopped.
        Seconds(0.25f);
        Assert.Equal(x, charger.transform.position.x);

        // The bone ends at (3, 0), the hero's first position, 5 units from its start at (0, -4).
        // It is destroyed within 0.3 s after arriving.
        Assert.Equal(new Vector2(3, 0), (Vector2)bone.transform.position);
        Seconds(0.3f);
        Assert.True(bone == null);
        Rig.NoErrors();
    }

    [Fact]
    public void OrbBossDropsFourBombsThatStayWhereTheyFell()
    {
        Rig.Fresh();
        GameObject boss = Rig.Trigger("OrbBoss", null, 0, 0, 12);
        boss.AddComponent<Orb3Boss>().Bomb = Rig.Prefab("Bomb");
        Rig.Hero(1, 0);
        Seconds(3.1f);
        Assert.Equal(4, Count("Bomb(Clone)"));
        // Moving the boss after the drop checks that the bombs do not follow it.
        boss.transform.position = new Vector3(5, 0, 0);
        Vector2[] at = Engine.Objects.FindAll(o => o.name == "Bomb(Clone)").ConvertAll(o => (Vector2)o.transform.position).ToArray();
        // The expected order up, down, right, left relies on the order in which the bombs appear
        // in Engine.Objects.
        Assert.Equal(new[] { new Vector2(0, 4.6f), new Vector2(0, -2.2f), new Vector2(4.6f, 1), new Vector2(-4.6f, 1) }, at);
        Rig.NoErrors();
    }

    [Fact]
    public void StageFourBombsSwapColourAndTheRingTurns()
    {
        Rig.Fresh();
        GameObject ring = Rig.Make("Ring", null, 0, 0);
        ring.AddComponent<St4BombRingRotate>();
        GameObject bomb = Rig.Trigger("Bomb", ring, 3, 0, 6);
        St4BombColur colour = bomb.AddComponent<St4BombColur>();
        colour.White = Rig.Make("White", bomb, 0, 0);
        colour.Black = Rig.Make("Black", bomb, 0, 0);
        Rig.Hero(0, 0);
        // The colours swap every 2 s: white at 1.1 s, black at 3.1 s, white again at 5.1 s.
        Seconds(1.1f);
        Assert.True(colour.White.activeSelf && !colour.Black.activeSelf);
        Seconds(2);
        Assert.True(!colour.White.activeSelf && colour.Black.activeSelf);
        Seconds(2);
        Assert.True(colour.White.activeSelf && !colour.Black.activeSelf);
        // The ring turns about 32 degrees a second, so 5.1 s gives about 163 degrees, within 1
        // degree.
        Assert.InRange(ring.transform.eulerAngles.z, 32 * 5.1f - 1, 32 * 5.1f + 1);
        // The bomb went round the ring's centre, and turned, by the ring's angle.
        float angle = ring.transform.eulerAngles.z;
        Vector3 at = bomb.transform.position;
        Assert.InRange(at.magnitude, 2.99f, 3.01f);
        Assert.InRange(Math.Atan2(at.y, at.x) * 180 / Math.PI, angle - 0.1, angle + 0.1);
        Assert.InRange(bomb.transform.eulerAngles.z, angle - 0.1, angle + 0.1);
        Rig.NoErrors();
    }

    [Fact]
    public void StageFourGunPausesAfterReloadPlusOneShots()
    {
        Rig.Fresh();
        Stage4Gun gun = Rig.Trigger("Gun", null, 0, 0, 6).AddComponent<Stage4Gun>();
        gun.Bomb = Rig.Prefab("Shot");
        gun.OffSetx = 1;
        gun.Offsety = 2;
        gun.Reload = 2;
        gun.ReloadTimeMulti = 3;
        Rig.Hero(1, 0);
        // The first shot appears at the gun's position plus the offset (1, 2).
        Seconds(1.1f);
        Assert.Equal(new Vector2(1, 2), (Vector2)GameObject.Find("Shot(Clone)").transform.position);
        // By 5.1 s there are Reload + 1 = 3 shots, and none are added before about 10.1 s, when
        // the fourth appears.
        Seconds(4);
        Assert.Equal(3, Count("Shot(Clone)"));
        Seconds(4.7f);
        Assert.Equal(3, Count("Shot(Clone)"));
        Seconds(0.3f);
        Assert.Equal(4, Count("Shot(Clone)"));
        Rig.NoErrors();
    }

    [Fact]
    public void StageFourBossRotatesItsUnitsAndGoesOnlyWhenAllThreeAreGone()
    {
        Rig.Fresh();
        GameObject boss = Rig.Make("Boss", null, 0, 0);
        St4BossCtl ctl = boss.AddComponent<St4BossCtl>();
        ctl.Unit1 = Rig.Prefab("Unit1");
        ctl.Unit2 = Rig.Prefab("Unit2");
        ctl.Unit3 = Rig.Prefab("Unit3");
        // The units spawn after 2 s at three fixed points. After 5 s more, unit 0 has moved to
        // unit 2's old spot and unit 2 to unit 1's.
        Seconds(2);
        GameObject[] units = { GameObject.Find("Unit1(Clone)"), GameObject.Find("Unit2(Clone)"), GameObject.Find("Unit3(Clone)") };
        Assert.Equal(new Vector2(20, -20), (Vector2)units[0].transform.position);
        Assert.Equal(new Vector2(0, 20), (Vector2)units[1].transform.position);
        Assert.Equal(new Vector2(-20, -20), (Vector2)units[2].transform.position);
        Seconds(5);
        Assert.Equal(new Vector2(-20, -20), (Vector2)units[0].transform.position);
        Assert.Equal(new Vector2(0, 20), (Vector2)units[2].transform.position);

        // Destroy takes effect at the end of a frame, so frames are stepped before checking
        // whether the boss remains.
        UnityEngine.Object.Destroy(units[0]);
        UnityEngine.Object.Destroy(units[1]);
        Engine.Step(2);
        Assert.False(boss == null);
        UnityEngine.Object.Destroy(units[2]);
        Engine.Step(2);
        Assert.True(boss == null);
        Rig.NoErrors();
    }

    [Fact]
    public void TeliportJumpsTheEnemyToAPointAndLoadStonesGlidesItThere()
    {
        Rig.Fresh();
        GameObject[] points = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            // The five points lie along y 10 at x 0, 10, 20, 30 and 40.
            points[i] = Rig.Make("Point", null, 10 * i, 10);
        }
        GameObject enemy = Rig.Make("Stone", null, -10, -10);
        // The tag is how the movers find the enemy they move.
        enemy.tag = "Enemy";
        Teliport jump = Rig.Make("Jumps", null, 0, 0).AddComponent<Teliport>();
        jump.Loc1 = points[0]; jump.Loc2 = points[1]; jump.Loc3 = points[2]; jump.Loc4 = points[3]; jump.Loc5 = points[4];
        // One frame after Teliport appears, the enemy sits exactly on one of the points.
        Engine.Step(1);
        Assert.Contains(points, p => p.transform.position == enemy.transform.position);

        // Teliport is removed and the enemy reset, so only the glide acts in the next part.
        UnityEngine.Object.Destroy(jump.gameObject);
        enemy.transform.position = new Vector3(-10, -10, 0);
        LoadStonesSt3 glide = Rig.Make("Glides", null, 0, 0).AddComponent<LoadStonesSt3>();
        glide.Loc1 = points[0]; glide.Loc2 = points[1]; glide.Loc3 = points[2]; glide.Loc4 = points[3]; glide.Loc5 = points[4];
        // Two frames in, the enemy is partway along: off every point but already above its start.
        Engine.Step(2);
        Assert.DoesNotContain(points, p => p.transform.position == enemy.transform.position);
        Assert.True(enemy.transform.position.y > -10);
        Seconds(4);
        Assert.Contains(points, p => p.transform.position == enemy.transform.position);
        Rig.NoErrors();
    }

    /// <summary>
    /// Builds a rock with Atk 25 and Wait 1, whose primer prefab has a trigger of size 3. The hero
    /// is placed at (1, 0), inside that trigger.
    /// </summary>
    static RockPrime Rock()
    {
        GameObject rock = Rig.Make("Rock", null, 0, 0);
        rock.AddComponent<EnemyBattle>().Atk = 25;
        rock.AddComponent<Animator>();
        RockPrime prime = rock.AddComponent<RockPrime>();
        prime.Wait = 1;
        prime.Primer = Rig.Prefab("Primer");
        prime.Primer.AddComponent<Primer>();
        Scenes.Box(prime.Primer, 3, true);
        Rig.Hero(1, 0);
        return prime;
    }

    [Fact]
    public void ARockDestroyedWhilePrimedSetsOffItsPrimerOnTheHeroInside()
    {
        Rig.Fresh();
        RockPrime prime = Rock();
        // Three frames in, the rock is primed. A 1000-point hit then kills it, and the primer
        // hurts the hero by 25: 100 − 25 = 75.
        Engine.Step(3);
        Assert.Equal(1, prime.Primed);
        prime.GetComponent<EnemyBattle>().IfHit(1000);
        Engine.Step(2);
        Assert.Equal(75, Hp());
        Assert.Null(GameObject.Find("Primer(Clone)"));
        Rig.NoErrors();
    }

    [Fact]
    public void RockPrimeEndsItsOwnWindowWithoutDamageThenRestsTwiceAsLong()
    {
        Rig.Fresh();
        RockPrime prime = Rock();
        // The 1 s window ends with no damage, no primer left and the wind-up cleared.
        Seconds(1.1f);
        Assert.Equal(0, prime.Primed);
        Assert.Equal(0, prime.GetComponent<Animator>().GetInteger("Attack"));
        Assert.Null(GameObject.Find("Primer(Clone)"));
        Assert.Equal(100, Hp());
        // The rock is still resting at 2.9 s and primes again by 3.1 s, about 2 s after the window
        // closed.
        Seconds(1.8f);
        Assert.Equal(0, prime.Primed);
        Seconds(0.2f);
        Assert.Equal(1, prime.Primed);
        Assert.NotNull(GameObject.Find("Primer(Clone)"));
        Rig.NoErrors();
    }

    [Fact]
    public void FogKeepsHurtingEverySecondWhileTheHeroStaysInside()
    {
        Rig.Fresh();
        Rig.Trigger("Fog", null, 0, 0, 3).AddComponent<EnemyShield>().ShieldDamage = 5;
        GameObject hero = Rig.Hero(1, 0);
        // Three ticks of 5 in 3.1 s: 100 − 15 = 85. After the hero leaves, Hp stays 85.
        Seconds(3.1f);
        Assert.Equal(85, Hp());
        hero.transform.position = new Vector3(5, 0, 0);
        Seconds(2);
        Assert.Equal(85, Hp());
        Rig.NoErrors();
    }

    [Fact]
    public void TouchAndOrbDamageHurtTheHeroByTheirEnemysAtkLessDefence()
    {
        Rig.Fresh();
        GameObject hero = Rig.Hero(0, 0);
        Engine.Step(1);
        // Helm slot 2 gives Defence 3, which OnNewEquip applies. HpLeft stays at 100 here.
        hero.GetComponent<Inventory>().SlotHelm = 2;
        hero.GetComponent<BattleStats>().OnNewEquip();
        GameObject body = Rig.Make("Brute", null, 0, 3);
        body.AddComponent<EnemyBattle>().Atk = 10;
        body.AddComponent<OnTouch>();
        Scenes.Box(body, 1, false);
        GameObject caster = Rig.Make("Caster", null, 0, -3);
        caster.AddComponent<EnemyBattle>().Atk = 13;
        GameObject orb = Rig.Trigger("Orb", caster, 0, 0, 1);
        orb.AddComponent<DamageOrb>().Par = caster;

        // The first frame lets the scene settle. Each later hero move then touches one attacker.
        Engine.Step(1);
        hero.transform.position = new Vector3(0, 2.5f, 0);
        Engine.Step(1);
        // Touch: 10 − 3 = 7, so 100 − 7 = 93. The orb then deals 13 − 3 = 10, giving 83, and its
        // caster is destroyed.
        Assert.Equal(93, Hp());
        Assert.Equal(10, body.GetComponent<OnTouch>().AtkCheck);
        hero.transform.position = new Vector3(0, -2.5f, 0);
        Engine.Step(1);
        Assert.Equal(83, Hp());
        Assert.True(caster == null);
        Rig.NoErrors();
    }

    [Fact]
    public void NothingHappensWhileTheHeroIsOutsideTheTriggers()
    {
        Rig.Fresh();
        GameObject goblin = Rig.Make("Goblin", null, 0, 0);
        GoblinRun run = Rig.Trigger("Chase", goblin, 0, 0, 8).AddComponent<GoblinRun>();
        run.speed = 2;
        run.Par = goblin;
        Rig.Trigger("OrbBoss", null, 0, 0, 8).AddComponent<Orb3Boss>().Bomb = Rig.Prefab("Bomb");
        Rig.Trigger("Mushroom", null, 0, 0, 8).AddComponent<MushAttacking>().Bomb = Rig.Prefab("Bomb");
        Rig.Trigger("Fog", null, 0, 0, 8).AddComponent<EnemyShield>();
        // The hero at x 20 is outside every trigger, so after 10 s nothing has moved, spawned or
        // hurt.
        Rig.Hero(20, 0);
        Seconds(10);
        Assert.Equal(0f, goblin.transform.position.x);
        Assert.Equal(0, Count("Bomb(Clone)"));
        Assert.Equal(100, Hp());
        Rig.NoErrors();
    }
}
