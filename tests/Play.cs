using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the scenes of example/ for a test and plays them.</summary>
static class Play
{
    public const float Dt = 0.02f;

    /// <summary>A new player's battle with the hero, its waves held back, after the opening (the lottery at 2 s, and the pools' first timers).</summary>
    public static PlayerHeath Battle(int hero, System.Action save = null)
    {
        Scenes.NewBattle(hero, save);
        Object.FindObjectsOfType<DiRenShengCheng>()[0].shengChengShiJian = 1000;
        Engine.Run(3);
        return GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHeath>();
    }

    public static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    /// <summary>A turret from its pool, active at the position.</summary>
    public static EnemyHealth Turret(Vector3 position)
    {
        var turret = ChuShiEnemyPaoTa1.chushiEnemyPaoTa1.GetPooledObjectGongjiPaota();
        turret.transform.position = position;
        turret.SetActive(true);
        return turret.GetComponent<EnemyHealth>();
    }
}
