/*
 * Builds the final stage from a saved clear count, "FinalKc", which is 0 when unset and is raised
 * by StageFinalScr. Start reads the count first, because the boss, the reward orb and every minion
 * take their stats from it. It places the boss 60 units left of this object, may drop one gold
 * orb, then lays out 20 minions in four columns of five. Each minion is one of four prefabs of its
 * kind, picked at random. Placer keeps only the most recent spawn and is used just to set that
 * object's stats.
 */
using UnityEngine;
using System;

public class FinalControlerScript : MonoBehaviour
{
    public int KC;
    public GameObject OrbGold;
    public GameObject Ranger1;
    public GameObject Ranger2;
    public GameObject Ranger3;
    public GameObject Ranger4;
    public GameObject Meli1;
    public GameObject Meli2;
    public GameObject Meli3;
    public GameObject Meli4;
    public GameObject Bomb1;
    public GameObject Bomb2;
    public GameObject Bomb3;
    public GameObject Bomb4;
    public GameObject Boss;
    GameObject Placer;

    void Start()
    {
        KC = PlayerPrefs.GetInt("FinalKc");

        // The boss scales by 300 Hp and 2 Atk per clear; for KC 2 it gets 3600 Hp and 44 Atk. Hp
        // is set equal to HpBase so it starts at full health.
        Placer = Instantiate(Boss, new Vector2(gameObject.transform.position.x - 60, gameObject.transform.position.y), gameObject.transform.rotation);
        Placer.GetComponent<EnemyBattle>().HpBase = 3000 + 300 * KC;
        Placer.GetComponent<EnemyBattle>().Hp = 3000 + 300 * KC;
        Placer.GetComponent<EnemyBattle>().Atk = 40 + 2 * KC;

        // Columns sit at x offsets -30, -20, -15 and -5 from this object, each with rows at y
        // offsets 0, 15, -15, 30 and -30. Rangers use -20, melee -15, and bombs both -30 and -5.
        OrbCheck();
        MakeRanger(-20,0);
        MakeRanger(-20, 15);
        MakeRanger(-20, -15);
        MakeRanger(-20, 30);
        MakeRanger(-20, -30);
        MakeMeli(-15, 0);
        MakeMeli(-15, 15);
        MakeMeli(-15, -15);
        MakeMeli(-15, 30);
        MakeMeli(-15, -30);
        MakeBomb(-30, 0);
        MakeBomb(-30, 15);
        MakeBomb(-30, -15);
        MakeBomb(-30, 30);
        MakeBomb(-30, -30);
        MakeBomb(-5, 0);
        MakeBomb(-5, 15);
        MakeBomb(-5, -15);
        MakeBomb(-5, 30);
        MakeBomb(-5, -30);
    
    }
    /// <summary>
    /// An orb drops only on clear counts 1, 5, 10, 15 and 25, with Item 4, 3, 2, 1 and 0 in that
    /// order; any other count gives none. It spawns at this object's position.
    /// </summary>
    void OrbCheck() {
        if (KC == 1) {
            Instantiate(OrbGold, gameObject.transform.position, gameObject.transform.rotation).GetComponent<GoldenBallScript>().Item = 4;
        }
        if (KC == 5) {
            Instantiate(OrbGold, gameObject.transform.position, gameObject.transform.rotation).GetComponent<GoldenBallScript>().Item = 3;
        }
        if (KC == 10) {
            Instantiate(OrbGold, gameObject.transform.position, gameObject.transform.rotation).GetComponent<GoldenBallScript>().Item = 2;
        }
        if (KC == 15) {
            Instantiate(OrbGold, gameObject.transform.position, gameObject.transform.rotation).GetComponent<GoldenBallScript>().Item = 1;
        }
        if (KC == 25) {
            Instantiate(OrbGold, gameObject.transform.position, gameObject.transform.rotation).GetComponent<GoldenBallScript>().Item = 0;
        }
    }

    /// <summary>
    /// Random.Range with int bounds leaves out the upper bound, so Variant is 0 to 3 and picks one
    /// of the four prefabs; all four get the same stats.
    /// </summary>
    void MakeRanger(float x, float y)
    {
        int Variant = UnityEngine.Random.Range(0, 4);
        if (Variant == 0) {
            Placer = Instantiate(Ranger1, new Vector2(gameObject.transform.position.x + x, gameObject.transform.position.y + y), gameObject.transform.rotation);
            // Rangers get 200 Hp plus 25 and 20 Atk plus 2 per clear, so KC 4 gives 300 Hp and 28
            // Atk.
            Placer.GetComponent<EnemyBattle>().HpBase = 200 + 25 * KC;
            Placer.GetComponent<EnemyBattle>().Hp = 200 + 25 * KC;
            Placer.GetComponent<EnemyBattle>().Atk = 20 + 2 * KC;
        }
        if (Variant == 1) {
            Placer = Instantiate(Ranger2, new Vector2(gameObject.transform.position.x + x, gameObject.transform.position.y + y), gameObject.transform.rotation);
            Placer.GetComponent<EnemyBattle>().HpBase = 200 + 25 * KC;
            Placer.GetComponent<EnemyBattle>().Hp = 200 + 25 * KC;
            Placer.GetComponent<EnemyBattle>().Atk = 20 + 2 * KC;
        }
        if (Variant == 2) {
            Placer = Instantiate(Ranger3, new Vector2(gameObject.transform.position.x + x, gameObject.transform.position.y + y), gameObject.transform.rotation);
            Placer.GetComponent<EnemyBattle>().HpBase = 200 + 25 * KC;
            Placer.GetComponent<EnemyBattle>().Hp = 200 + 25 * KC;
            Placer.GetComponent<EnemyBattle>().Atk = 20 + 2 * KC;
        }
        if (Variant == 3) {
            Placer = Instantiate(Ranger4, new Vector2(gameObject.transform.position.x + x, gameObject.transform.position.y + y), gameObject.transform.rotation);
            Placer.GetComponent<EnemyBattle>().HpBase = 200 + 25 * KC;
            Placer.GetComponent<EnemyBattle>().Hp = 200 + 25 * KC;
            Placer.GetComponent<EnemyBattle>().Atk = 20 + 2 * KC;
        }
    }
    void MakeMeli(float x, float y)
    {
        int Variant = UnityEngine.Random.Range(0, 4);
        if (Variant == 0) {
            Placer = Instantiate(Meli1, new Vector2(gameObject.transform.position.x + x, gameObject.transform.position.y + y), gameObject.transform.rotation);
            // Melee units get 250 Hp plus 30 and 25 Atk plus 2 per clear, so KC 4 gives 370 Hp and
            // 33 Atk.
            Placer.GetComponent<EnemyBattle>().HpBase = 250 + 30 * KC;
            Placer.GetComponent<EnemyBattle>().Hp = 250 + 30 * KC;
            Placer.GetComponent<EnemyBattle>().Atk = 25 + 2 * KC;
        }
        if (Variant == 1) {
            Placer = Instantiate(Meli2, new Vector2(gameObject.transform.position.x + x, gameObject.transform.position.y + y), gameObject.transform.rotation);
            Placer.GetComponent<EnemyBattle>().HpBase = 250 + 30 * KC;
            Placer.GetComponent<EnemyBattle>().Hp = 250 + 30 * KC;
            Placer.GetComponent<EnemyBattle>().Atk = 25 + 2 * KC;
        }
        if (Variant == 2) {
            Placer = Instantiate(Meli3, new Vector2(gameObject.transform.position.x + x, gameObject.transform.position.y + y), gameObject.transform.rotation);
            Placer.GetComponent<EnemyBattle>().HpBase = 250 + 30 * KC;
            Placer.GetComponent<EnemyBattle>().Hp = 250 + 30 * KC;
            Placer.GetComponent<EnemyBattle>().Atk = 25 + 2 * KC;
        }
        if (Variant == 3) {
            Placer = Instantiate(Meli4, new Vector2(gameObject.transform.position.x + x, gameObject.transform.position.y + y), gameObject.transform.rotation);
            Placer.GetComponent<EnemyBattle>().HpBase = 250 + 30 * KC;
            Placer.GetComponent<EnemyBattle>().Hp = 250 + 30 * KC;
            Placer.GetComponent<EnemyBattle>().Atk = 25 + 2 * KC;
        }
    }
    void MakeBomb(float x, float y)
    {
        int Variant = UnityEngine.Random.Range(0, 4);
        if (Variant == 0) {
            Placer = Instantiate(Bomb1, new Vector2(gameObject.transform.position.x + x, gameObject.transform.position.y + y), gameObject.transform.rotation);
            // Bombs trade health for attack: 50 Hp plus 5 and 30 Atk plus 5 per clear, so KC 4
            // gives 70 Hp and 50 Atk.
            Placer.GetComponent<EnemyBattle>().HpBase = 50 + 5 * KC;
            Placer.GetComponent<EnemyBattle>().Hp = 50 + 5 * KC;
            Placer.GetComponent<EnemyBattle>().Atk = 30 + 5 * KC;
        }
        if (Variant == 1) {
            Placer = Instantiate(Bomb2, new Vector2(gameObject.transform.position.x + x, gameObject.transform.position.y + y), gameObject.transform.rotation);
            Placer.GetComponent<EnemyBattle>().HpBase = 50 + 5 * KC;
            Placer.GetComponent<EnemyBattle>().Hp = 50 + 5 * KC;
            Placer.GetComponent<EnemyBattle>().Atk = 30 + 5 * KC;
        }
        if (Variant == 2) {
            Placer = Instantiate(Bomb3, new Vector2(gameObject.transform.position.x + x, gameObject.transform.position.y + y), gameObject.transform.rotation);
            Placer.GetComponent<EnemyBattle>().HpBase = 50 + 5 * KC;
            Placer.GetComponent<EnemyBattle>().Hp = 50 + 5 * KC;
            Placer.GetComponent<EnemyBattle>().Atk = 30 + 5 * KC;
        }
        if (Variant == 3) {
            Placer = Instantiate(Bomb4, new Vector2(gameObject.transform.position.x + x, gameObject.transform.position.y + y), gameObject.transform.rotation);
            Placer.GetComponent<EnemyBattle>().HpBase = 50 + 5 * KC;
            Placer.GetComponent<EnemyBattle>().Hp = 50 + 5 * KC;
            Placer.GetComponent<EnemyBattle>().Atk = 30 + 5 * KC;
        }
    }
}
