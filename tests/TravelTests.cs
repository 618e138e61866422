/*
 * Each test continues the game from a save seeded through Rig.Continue and walks between scenes,
 * checking that the cave boss, BossExit and the way on follow the Kc saved in PlayerPrefs, and
 * that the final stage's troops, golden ball and clear count follow FinalKc.
 */
using UnityEngine;
using Xunit;

public class TravelTests
{
    /// <summary>
    /// Spawned troops carry Unity's (Clone) suffix, so the name is looked up with it.
    /// </summary>
    static EnemyBattle Troop(string name)
    {
        return GameObject.Find(name + "(Clone)").GetComponent<EnemyBattle>();
    }

    [Fact]
    public void CaveBossDoorAndTheWayOnFollowTheSavedKc()
    {
        Rig.Continue("SlotWep", 21);
        Rig.Play("right 50", "up 45");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(2, PlayerPrefs.GetInt("LevelOn"));
        Assert.Equal(1, PlayerPrefs.GetInt("LoadScene"));
        Assert.NotNull(GameObject.Find("RedOrb"));
        Assert.Equal(0, GameObject.Find("BossExit").GetComponent<BossExit>().CanPass);

        // Walking up and pressing z twice ends the boss fight: its clone is gone, Kc becomes 1 and
        // CanPass opens.
        Rig.Play("up 70", "z 1", "wait 5", "z 1", "wait 1");
        Assert.Null(GameObject.Find("OrbBoss(Clone)"));
        Assert.Equal(1, PlayerPrefs.GetInt("Kc"));
        Assert.Equal(1, GameObject.Find("BossExit").GetComponent<BossExit>().CanPass);
        // A solid non-hero box placed at (0,16) for one frame must leave the scene at 2.
        Scenes.Box(Rig.Make("Stone", null, 0, 16), 1, false);
        Rig.Play("wait 1");
        Assert.Equal(2, Application.loadedLevel);
        Rig.Play("up 100");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1, PlayerPrefs.GetInt("ScrapItems3"));

        // On the second visit the saved Kc of 1 keeps the boss and RedOrb away and the exit open.
        Rig.Play("right 50", "up 45");
        Assert.Null(GameObject.Find("OrbBoss(Clone)"));
        Assert.Null(GameObject.Find("RedOrb"));
        Assert.Equal(1, GameObject.Find("BossExit").GetComponent<BossExit>().CanPass);
        // Even after p resets Kc to 0, walking down for 100 frames still reaches scene 3.
        Rig.Play("key p");
        Assert.Equal(0, PlayerPrefs.GetInt("Kc"));
        Rig.Play("down 100");
        Assert.Equal(3, Application.loadedLevel);
        Rig.NoErrors();
    }

    [Fact]
    public void TheWayOnStaysSealedBelowItsKc()
    {
        Rig.Continue("LoadScene", 2);
        Rig.Play("down 80");
        Assert.Equal(2, Application.loadedLevel);
        Assert.True(Rig.Hero().transform.position.y < -7);
    }

    [Fact]
    public void TheFinalStageGivesItsGoldenBallAndCountsAClearOnceNoEnemyIsLeft()
    {
        Rig.Continue("LoadScene", 3, "FinalKc", 1);
        // OrbBoss has 3300 Hp at FinalKc 1 and 3600 at FinalKc 2 in the next test.
        Assert.Equal(3300, Troop("OrbBoss").Hp);
        Rig.Play("left 25");
        Assert.Equal(1, Rig.Hero().GetComponent<Inventory>().EquipmentItems[24].InBag);
        Assert.Null(GameObject.Find("GoldenBall(Clone)"));

        // Every Enemy-tagged object is hit for 100000 so that none is left before the walk right
        // that should count the clear.
        foreach (GameObject enemy in Engine.Objects.FindAll(o => o.tag == "Enemy"))
        {
            enemy.GetComponent<EnemyBattle>().IfHit(100000);
        }
        Rig.Play("right 60");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(2, PlayerPrefs.GetInt("FinalKc"));
        Assert.Equal(1, PlayerPrefs.GetInt("EquipmentItems24"));
        Rig.NoErrors();
    }

    [Fact]
    public void TroopsGrowWithFinalKcNoBallOffMilestonesAndNoClearWithEnemiesLeft()
    {
        Rig.Continue("LoadScene", 3, "FinalKc", 2);
        Assert.Equal(new[] { 3600, 3600, 44 }, new[] { Troop("OrbBoss").HpBase, Troop("OrbBoss").Hp, Troop("OrbBoss").Atk });
        Assert.Equal(new[] { 250, 24 }, new[] { Troop("Ranger").Hp, Troop("Ranger").Atk });
        Assert.Equal(new[] { 310, 29 }, new[] { Troop("Goblin").Hp, Troop("Goblin").Atk });
        Assert.Equal(new[] { 60, 40 }, new[] { Troop("Bomb").Hp, Troop("Bomb").Atk });
        Assert.Equal(21, Engine.Objects.FindAll(o => o.tag == "Enemy").Count);
        Assert.Null(GameObject.Find("GoldenBall(Clone)"));

        // With the 21 enemies still up, walking right keeps scene 3 and leaves FinalKc at 2.
        Rig.Play("right 40");
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(2, PlayerPrefs.GetInt("FinalKc"));
    }
}
