/*
 * Drives battle scenes and checks the enemy side through component state: the wave spawner's timer
 * and nandu, the turret, boss and hazard hits on the hero, kills and pooling, and the hero's HP
 * bar and death. Every test but the first starts from Play.Battle, which holds waves back and runs
 * three seconds, so later checks see only the objects each test activates itself. Timed checks run
 * just short of an event, assert it has not happened, then run a little past it, so any change to
 * a delay fails a test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 9 to 13: waves, the turrets' attacks, kills, the boss and the hazards, and the hero's HP rules.</summary>
public class EnemyTests
{
    /// <summary>
    /// Looks the hero up by the Player tag on each call, so it finds the hero of whichever battle
    /// the current test has loaded.
    /// </summary>
    static Transform Hero() => GameObject.FindGameObjectWithTag("Player").transform;

    [Fact]
    public void WavesPlaceATurretFromEachPoolAroundTheHeroAndRaiseNandu()
    {
        // Uses NewBattle directly so the wave timer keeps its scene value; the boss is switched
        // off so the detector list and the final count hold only spawned turrets, since
        // FindObjectsOfType skips inactive objects.
        Scenes.NewBattle(0);
        Object.FindObjectsOfType<ShuangShengZi>().Single().gameObject.SetActive(false);
        var shengCheng = Object.FindObjectsOfType<DiRenShengCheng>().Single();
        // Stops 0.1 s short of the first spawn time, then 0.2 s crosses it, so nandu must go from
        // 0 to 1 exactly with the first wave.
        Engine.Run(shengCheng.shengChengShiJian - 0.1f);
        Assert.Equal(0, shengCheng.nandu);
        Engine.Run(0.2f);
        Assert.Equal(1, shengCheng.nandu);
        var turrets = Object.FindObjectsOfType<EnemyHealth>().Where(e => e.BOSS == 0).ToArray();
        // The ordinal sort makes the check independent of find order: one clone must come from
        // each of the four pools.
        Assert.Equal(new[] { "DaPaoTa(Clone)", "GongJiPaoTa(Clone)", "JiQiangPaoTa(Clone)", "JianSuPaoTa(Clone)" }, turrets.Select(t => t.name).OrderBy(n => n, System.StringComparer.Ordinal));
        // Each turret lies in a band one unit wide just inside juLi; with juLi 20, for example,
        // between 19 and 20 units from the hero.
        Assert.All(turrets, t => Assert.InRange(Vector3.Distance(t.transform.position, Hero().position), shengCheng.juLi - 1, shengCheng.juLi));

        // Turret 2 is put 3 units and turret 0 is put 8 units from the hero, and after one step
        // the detector list must hold all four with the 3-unit one first and the 8-unit one
        // second.
        turrets[2].transform.position = Hero().position + new Vector3(3, 0, 0);
        turrets[0].transform.position = Hero().position + new Vector3(0, 0, -8);
        Engine.Step(Play.Dt);
        var enemys = jiancediren.jiancedirenJiaoBen.enemys;
        Assert.Equal(4, enemys.Count);
        Assert.Same(turrets[2].gameObject, enemys[0]);
        Assert.Same(turrets[0].gameObject, enemys[1]);
        // With all four hidden, elapsed time reaches twice shengChengShiJian plus 0.2 s, just past
        // the second spawn: nandu must be 2 and four active turrets must exist again.
        foreach (var t in turrets) t.gameObject.SetActive(false);
        Engine.Run(shengCheng.shengChengShiJian + 0.1f);
        Assert.Equal(2, shengCheng.nandu);
        Assert.Equal(4, Object.FindObjectsOfType<EnemyHealth>().Length);
    }

    [Fact]
    public void TurretHitsCostTheBandOfTheCurrentNandu()
    {
        var heath = Play.Battle(0);
        var shengCheng = Object.FindObjectsOfType<DiRenShengCheng>().Single();
        // Each tuple is nandu, blast loss, bullet loss; nandu 0 costs 5 and 5, 1 costs 10 and 5, 2
        // costs 10 and 7, 4 costs 10 and 10, so the two attacks rise on separate steps.
        foreach (var (nandu, blast, bullet) in new[] { (0, 5, 5), (1, 10, 5), (2, 10, 7), (4, 10, 10) })
        {
            shengCheng.nandu = nandu;
            // Resetting to 100 each round measures each loss from the same base.
            heath.hpXian = 100;
            var teXiao = ChuShiEnemyDaPaoZiDan.chushiEnemyDaPaoZiDan.GetPooledObjectDaPaoTeXiao();
            teXiao.transform.position = Hero().position;
            teXiao.SetActive(true);
            Engine.Step(Play.Dt);
            Assert.Equal(100 - blast, heath.hpXian);
            var ziDan = ChuShiJiQiangTaZiDan.chushijiqiangtaZiDan.GetJiQiangTaZiDan();
            ziDan.transform.position = Hero().position;
            ziDan.SetActive(true);
            Engine.Step(Play.Dt);
            Assert.Equal(100 - blast - bullet, heath.hpXian);
            // The text and the slider, shown as hpXian over HpMax, must update on the same step as
            // the hit.
            Assert.Equal("" + heath.hpXian, Play.Find<Text>("HPText").text);
            Assert.Equal(heath.hpXian / heath.HpMax, Play.Find<Slider>("HPSlider").value);
            // A second passes between rounds before the next nandu is set.
            Engine.Run(1);
        }
    }

    [Fact]
    public void CannonShellsLandNearTheHeroAndBlast()
    {
        Play.Battle(0);
        // A fixed seed makes any random roll in the shell's aim repeatable across runs.
        Random.InitState(1);
        var turret = ChuShiEnemyPaoTa.chushiEnemyPaoTa.GetPooledObjectDaPaoTa();
        turret.transform.position = Hero().position + new Vector3(0, 0, 12);
        turret.SetActive(true);
        // The first shell must appear between 4.55 s and 4.65 s after the turret is activated.
        Engine.Run(4.55f);
        Assert.Empty(Object.FindObjectsOfType<DaPaoZiDan>());
        Engine.Run(0.1f);
        var shell = Object.FindObjectsOfType<DaPaoZiDan>().Single();
        // playerNew, the shell's aim point, must lie within 10 × 1.42 = 14.2 units of the hero.
        Assert.InRange(Vector3.Distance(shell.playerNew, Hero().position), 0, 10 * 1.42f);
        Engine.Run(0.5f);
        // Half a second later a blast effect must stand within one unit of that aim point.
        Assert.Contains(Object.FindObjectsOfType<DaPaoZiDanTeXiao>(), b => Vector3.Distance(b.transform.position, shell.playerNew) <= 1);

        // Toggling the turret off and on must restart its delay: for 3.9 s after reactivation no
        // shell may exist.
        turret.SetActive(false);
        turret.SetActive(true);
        for (float t = 0; t < 3.9f; t += Play.Dt)
        {
            Engine.Step(Play.Dt);
            Assert.Empty(Object.FindObjectsOfType<DaPaoZiDan>());
        }
    }

    [Fact]
    public void MachineGunTurretFiresTwinBulletsAtTheHero()
    {
        var heath = Play.Battle(0);
        Random.InitState(3);
        var turret = ChuShiEnemyPaoTa1.chushiEnemyPaoTa1.GetPooledObjectJiQiangPaoTa();
        turret.transform.position = Hero().position + new Vector3(0, 0, 8);
        // Speed 0 keeps the turret 8 units from the hero for the whole run.
        turret.GetComponent<NavMeshAgent>().speed = 0;
        turret.SetActive(true);
        // Two bullets must appear together between 4.15 s and 4.25 s.
        Engine.Run(4.15f);
        Assert.Empty(Object.FindObjectsOfType<JiQiangTaZiDan>());
        Engine.Run(0.1f);
        Assert.Equal(2, Object.FindObjectsOfType<JiQiangTaZiDan>().Length);
        Engine.Run(0.5f);
        Assert.True(heath.hpXian < heath.HpMax);
        // At nandu 0 each bullet costs 5, so the loss is a multiple of 5 whether one or both hit.
        Assert.Equal(0, (heath.HpMax - heath.hpXian) % 5);
    }

    [Fact]
    public void SlowingBeamDrainsTheHeroUntilTheTurretDies()
    {
        var heath = Play.Battle(0);
        var move = heath.GetComponent<PlayerMove>();
        float speed = move.speed;
        var turret = ChuShiEnemyPaoTa.chushiEnemyPaoTa.GetPooledObjectJianSuPaoTa();
        turret.transform.position = Hero().position + new Vector3(0, 0, 8);
        turret.SetActive(true);
        // The beam must take hold between 2.9 s and 3.1 s, cutting the hero's speed by 0.5 and
        // turning on the turret's LineRenderer.
        Engine.Run(2.9f);
        Assert.Equal(speed, move.speed);
        Engine.Run(0.2f);
        Assert.Equal(speed - 0.5f, move.speed);
        Assert.True(turret.GetComponent<LineRenderer>().enabled);
        float hp = heath.hpXian;
        Engine.Run(1);
        // One second is 50 steps of 0.02 s at 0.02 HP each, a loss of 1; three decimal places
        // absorb float drift.
        Assert.Equal(hp - 0.02f * 50, heath.hpXian, 3);
        var health = turret.GetComponent<EnemyHealth>();
        // Killing the turret must hide it and give the speed back at once, without a step.
        health.TakeDemage(health.HP);
        Assert.False(turret.activeSelf);
        Assert.Equal(speed, move.speed);

        // Draws from the pool until the same turret comes back, then kills it after one step,
        // before its beam fires; the speed must not rise above the original.
        var again = ChuShiEnemyPaoTa.chushiEnemyPaoTa.GetPooledObjectJianSuPaoTa();
        while (again != turret) again = ChuShiEnemyPaoTa.chushiEnemyPaoTa.GetPooledObjectJianSuPaoTa();
        turret.SetActive(true);
        Engine.Step(Play.Dt);
        health.TakeDemage(health.HP);
        Assert.Equal(speed, move.speed);
    }

    [Fact]
    public void HeroHpClampsAtZeroCallsDeadOnceAndTheBarIsRedAtThirtyOrBelow()
    {
        var heath = Play.Battle(0);
        var bar = Play.Find<Image>("SliderImage");
        var jieSuan = JieSuanJieMian.jiemianjiesuan;
        // 69 damage leaves the bar green and the 70th point turns it red; one point of healing
        // turns it green again, so the colour follows changes both ways.
        heath.TakeDemage(69);
        Assert.Equal(Color.green, bar.color);
        heath.TakeDemage(1);
        Assert.Equal(Color.red, bar.color);
        heath.TakeHuiFu(1);
        Assert.Equal(Color.green, bar.color);
        // 100 more damage overshoots; HP must stop at 0 and the text read 0.
        heath.TakeDemage(100);
        Assert.Equal(0, heath.hpXian);
        Assert.Equal("0", Play.Find<Text>("HPText").text);
        // Death must set the Dead flag, show the revive panel and pause time.
        Assert.True(heath.anim.GetBool("Dead"));
        Assert.True(jieSuan.FuHuo.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // With the panel hidden by hand, a further hit on the dead hero must keep HP at 0 and
        // leave the panel hidden.
        jieSuan.FuHuo.SetActive(false);
        heath.TakeDemage(5);
        Assert.Equal(0, heath.hpXian);
        Assert.False(jieSuan.FuHuo.activeSelf);
    }

    [Fact]
    public void KilledTurretHidesIsCountedOnceAndComesBackFull()
    {
        Play.Battle(0);
        var health = Play.Turret(Hero().position + new Vector3(0, 0, 10));
        // Leaves 1 HP, then 5 damage overshoots; HP must clamp to 0 and the turret must hide.
        health.TakeDemage(health.HP - 1);
        health.TakeDemage(5);
        Assert.Equal(0, health.HP);
        Assert.False(health.gameObject.activeSelf);
        // A hit on the dead, hidden turret must not count as a second kill.
        health.TakeDemage(5);
        GameObject again = null;
        // Draws and activates up to six turrets until the pool hands this one back, which must
        // come back at HPMax.
        for (int i = 0; i < 6 && again != health.gameObject; i++)
        {
            again = ChuShiEnemyPaoTa1.chushiEnemyPaoTa1.GetPooledObjectGongjiPaota();
            again.SetActive(true);
        }
        Assert.Equal(health.HPMax, health.HP);
        // Settling the run saves jiShaXiaoGuai; a value of 1 shows the kill counted once.
        JieSuanJieMian.jiemianjiesuan.JieSuanZJ();
        Assert.Equal(1, PlayerPrefs.GetInt("jiShaXiaoGuai"));
    }

    [Fact]
    public void BossFillsItsBarChargesResumesAndFiresHomingShotsAtHalfHp()
    {
        var heath = Play.Battle(0);
        var boss = Object.FindObjectsOfType<ShuangShengZi>().Single();
        var move = boss.GetComponent<EnemyBoosMove>();
        var agent = boss.GetComponent<NavMeshAgent>();
        float speed = agent.speed;
        while (boss.NPslider.value < 0.5f) Engine.Step(Play.Dt);
        Assert.True(move.boolAgent);
        Assert.Equal("50%", boss.NPText.text.Substring(0, 2) + "%");
        while (boss.NPslider.value < 1) Engine.Step(Play.Dt);
        // One step after the bar fills starts the charge: agent off at speed 0, a line from boss
        // to hero, and a red body.
        Engine.Step(Play.Dt);
        Assert.False(move.boolAgent);
        Assert.Equal(0, agent.speed);
        Assert.True(boss.lineRender.enabled);
        Assert.Equal(boss.transform.position, boss.lineRender.GetPosition(0));
        Assert.Equal(Hero().position, boss.lineRender.GetPosition(1));
        Assert.Equal(Color.red, boss.EnemymeshRender.material.color);
        var before = boss.transform.position;
        Engine.Run(0.4f);
        // The charge must cover more than 5 units in 0.4 s, and 0.5 s later the boss must be back
        // on its agent with its old speed and material colour.
        Assert.True(Vector3.Distance(before, boss.transform.position) > 5);
        Engine.Run(0.5f);
        Assert.True(move.boolAgent);
        Assert.Equal(speed, agent.speed);
        Assert.Equal(boss.materiala.color, boss.EnemymeshRender.material.color);

        var health = boss.GetComponent<EnemyHealth>();
        // Losing half of HPMax must bring two homing XHDaoDan within 1.1 s; two seconds later both
        // are gone, each having cost 20, so HP drops at least 40 and stays a multiple of 20.
        health.TakeDemage(health.HPMax / 2);
        Engine.Run(1.1f);
        Assert.Equal(2, Object.FindObjectsOfType<XHDaoDan>().Length);
        Engine.Run(2);
        Assert.Empty(Object.FindObjectsOfType<XHDaoDan>());
        Assert.True(heath.hpXian <= heath.HpMax - 2 * 20);
        Assert.Equal(0, heath.hpXian % 20);
    }

    [Fact]
    public void HazardsMineBossBulletAndBase()
    {
        var heath = Play.Battle(0);
        var mine = ChuShiJiCheBossZiDan.chushiJiCheBOSSzidan.GetPooledObjectJiCheDiLei();
        mine.transform.position = Hero().position;
        mine.SetActive(true);
        // The mine must wait between 0.9 s and 1.1 s, then one effect costs 20 HP, and 1.1 s later
        // the effect is gone.
        Engine.Run(0.9f);
        Assert.Equal(heath.HpMax, heath.hpXian);
        Engine.Run(0.2f);
        Assert.Single(Object.FindObjectsOfType<DiLeiTeXiao>());
        Assert.Equal(heath.HpMax - 20, heath.hpXian);
        Engine.Run(1.1f);
        Assert.Empty(Object.FindObjectsOfType<DiLeiTeXiao>());

        // Seeded so any random roll in the boss bullet's hit is repeatable; one step on the hero
        // must cost 30 more and hide the bullet.
        Random.InitState(1);
        var ziDan = ChuShiJiCheBossZiDan.chushiJiCheBOSSzidan.GetPooledObjectJiCheZiDan();
        ziDan.transform.position = Hero().position;
        ziDan.SetActive(true);
        Engine.Step(Play.Dt);
        Assert.Equal(heath.HpMax - 30, heath.hpXian);
        Assert.False(ziDan.activeSelf);

        var jiDi = Object.FindObjectsOfType<JiDiHeath>().Single();
        var start = jiDi.transform.position;
        // One 30-point hit must neither explode nor move the base; once HP reaches 0 one explosion
        // must exist within a second and the base's z must drop by 10, checked to one decimal
        // place.
        jiDi.TakeDemage(30);
        Engine.Step(Play.Dt);
        Assert.Null(GameObject.Find("Explosion(Clone)"));
        Assert.Equal(start, jiDi.transform.position);
        jiDi.TakeDemage(30);
        jiDi.TakeDemage(30);
        Assert.Equal(0, jiDi.HP);
        Engine.Run(1);
        Assert.Single(Object.FindObjectsOfType<UnityStandardAssets.Effects.ExplosionPhysicsForce>());
        Assert.Equal(start.z - 10, jiDi.transform.position.z, 1);
    }
}
