/*
 * Drives whole battles: each test opens a scene for hero 0, 1 or 2 through Play.Battle or
 * Scenes.NewBattle, sometimes storing PlayerPrefs in the setup callback, then calls attack and
 * skill methods directly and advances the clock with Engine.Step or Engine.Run. Checks are timed
 * to bracket each delay, one just before it ends and one just after. Random outcomes are pinned by
 * Random.InitState(14) right before the attack, and NoBonuses keeps bonus effects out of tests
 * that measure a plain attack.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 1 to 8: the start of a battle, moving, the three attacks, the bonuses, skills and energy.</summary>
public class BattleTests
{
    /// <summary>
    /// Returns the same instance so it can wrap Play.Battle; a test that wants one bonus switches
    /// it back on afterwards.
    /// </summary>
    static PlayerHeath NoBonuses(PlayerHeath heath)
    {
        heath.boolShanX = heath.boolSCJG = heath.boolJiaSu = heath.boolzibao = heath.boolGJYC = heath.boolGJHF = false;
        heath.boolSMZ = heath.boolShanDianLian = heath.boolXiShou = heath.boolZhenKai = heath.boolHuoQiu = false;
        return heath;
    }

    /// <summary>
    /// The status text that the critical, repeat, heal and bullet-switch checks compare against.
    /// </summary>
    static string Message() => Play.Find<Text>("ZTGXText").text;

    [Fact]
    public void StartSpawnsTheChosenHeroWithItsSavedStatsOnOneMap()
    {
        // The setup callback stores 120 as hero 1's maximum health, which HpMax and the HP text
        // must then show.
        Scenes.NewBattle(1, () => PlayerPrefs.SetFloat("hpZong1", 120));
        Engine.Step(Play.Dt);
        var hero = GameObject.FindGameObjectWithTag("Player");
        var heath = hero.GetComponent<PlayerHeath>();
        Assert.NotNull(hero.GetComponent<Player1Skill>());
        Assert.Equal("青面者", Play.Find<Text>("IDText").text);
        Assert.Single(Enumerable.Range(0, 3), i => GameObject.Find($"Map{i}(Clone)") != null);
        Assert.Equal(120, heath.HpMax);
        Assert.Equal("120", Play.Find<Text>("HPText").text);
        Assert.Equal("/" + PlayerPrefs.GetFloat("mpZong1"), Play.Find<Text>("MPMaxText").text);
        Assert.Equal(PlayerPrefs.GetFloat("gongji1"), heath.GJ);
        Assert.Equal(PlayerPrefs.GetFloat("speed1"), hero.GetComponent<PlayerMove>().speed);
        Assert.Equal(1, Play.Find<Slider>("HPSlider").value);
        var wj = Play.Find<ChuShiWJ>("ChuShiWJ");
        // The ChuShiWJ panel is still hidden at 1.9 s and shown at 2.0 s.
        Engine.Run(1.9f);
        Assert.False(wj.chushichoujiang.activeSelf);
        Engine.Run(0.1f);
        Assert.True(wj.chushichoujiang.activeSelf);
    }

    [Fact]
    public void DraggingThePadPastItsDeadZoneMovesTheHero()
    {
        var heath = Play.Battle(0);
        var hero = heath.transform;
        var pad = Play.Find<UIjoysticks>("d-pad");
        var start = hero.position;
        // A 10-unit drag stays inside the dead zone: the hero does not move and Move stays false.
        pad.OnDrag(new PointerEventData { position = new Vector2(pad.initPosition.x + 10, pad.initPosition.y) });
        Engine.Run(0.5f);
        Assert.Equal(start, hero.position);
        Assert.False(heath.anim.GetBool("Move"));

        // A 500-unit drag is clamped to banJing from initPosition; in one second the hero covers
        // speed units toward negative z with x unchanged.
        pad.OnDrag(new PointerEventData { position = new Vector2(pad.initPosition.x, pad.initPosition.y + 500) });
        Assert.Equal(pad.banJing, Vector3.Distance(pad.transform.position, pad.initPosition), 3);
        Engine.Run(1);
        Assert.True(heath.anim.GetBool("Move"));
        float speed = hero.GetComponent<PlayerMove>().speed;
        Assert.Equal(start.z - speed, hero.position.z, 1);
        Assert.Equal(start.x, hero.position.x, 3);

        pad.OnEndDrag(new PointerEventData());
        Engine.Step(Play.Dt);
        var stopped = hero.position;
        Engine.Run(0.5f);
        Assert.Equal(stopped, hero.position);
        Assert.False(heath.anim.GetBool("Move"));
    }

    [Fact]
    public void WarriorAttackSpendsThreeAndItsBulletHurtsWhatItTouchesDoubleOnACritical()
    {
        var heath = NoBonuses(Play.Battle(0));
        var kou = GameObject.FindGameObjectWithTag("zidanKou").transform;
        var enemy = Play.Turret(kou.position);
        // The warrior attack costs 3 (100 to 97), and its bullet, spawned on the muzzle, takes
        // exactly GJ off the turret placed there within one step.
        heath.GJDJ();
        Assert.Equal(97, heath.mpXian);
        Assert.Equal("97", Play.Find<Text>("MPText").text);
        var bullet = Object.FindObjectsOfType<DemagePlayer1>().Single();
        Assert.Equal(kou.position, bullet.transform.position);
        Engine.Step(Play.Dt);
        Assert.Equal(enemy.HPMax - heath.GJ, enemy.HP);

        Engine.Run(1);
        // With baoJi set and seed 14 the hit is critical, worth 2 × GJ, so health falls from HPMax
        // - GJ to HPMax - 3 × GJ.
        PlayerPrefs.SetInt("baoJi", 1);
        enemy.transform.position = kou.position;
        Random.InitState(14);
        heath.GJDJ();
        Engine.Step(Play.Dt);
        Assert.Equal(enemy.HPMax - 3 * heath.GJ, enemy.HP);
        Assert.Equal("暴击", Message());
    }

    [Fact]
    public void MageChargePicksTheTierOfDamageEffectAndCost()
    {
        var heath = NoBonuses(Play.Battle(1));
        var gongji = GameObject.FindGameObjectWithTag("zidanKou").GetComponent<Player1Gongji>();
        var enemy = Play.Turret(new Vector3(0, 0, 20));
        // Rows are charge time, material tier, damage multiple and cost: for example, a 0.6 s
        // charge gives tier 1, a bullet carrying 2 × GJ and a cost of 5.
        foreach (var (charge, tier, times, cost) in new[] { (0.2f, 0, 1, 1), (0.6f, 1, 2, 5), (0.9f, 2, 3, 10), (1.2f, 3, 6, 10) })
        {
            heath.mpXian = 100;
            gongji.timer = charge;
            heath.GJDJ1();
            Assert.Equal(100 - cost, heath.mpXian);
            Assert.Equal(heath.GJ * times, Object.FindObjectsOfType<Player1ZiDan>().Single().GJ);
            Assert.Same(heath.materi[tier], Object.FindObjectsOfType<BeiGJTeXiao>().Single().GetComponent<LineRenderer>().material);
            float hp = enemy.HP;
            Engine.Run(1);
            Assert.Equal(hp - heath.GJ * times, enemy.HP);
            // Each tier is measured on a fresh turret at the same spot; the one that was hit is
            // deactivated.
            enemy.gameObject.SetActive(false);
            enemy = Play.Turret(new Vector3(0, 0, 20));
        }
    }

    [Fact]
    public void MageLaserAppearsAndStrikesTheNearestEnemy()
    {
        var heath = NoBonuses(Play.Battle(1, () => PlayerPrefs.SetInt("GJjiguang", 1)));
        var far = Play.Turret(new Vector3(12, 0, 0));
        var near = Play.Turret(new Vector3(8, 0, 0));
        // Both turrets are held still, 8 and 12 units away.
        far.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = near.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 0;
        Engine.Step(Play.Dt);
        Random.InitState(14);
        heath.GJDJ1();
        var laser = Object.FindObjectsOfType<Player1JGGJ>().Single();
        Engine.Run(0.5f);
        var line = laser.GetComponent<LineRenderer>();
        Assert.True(line.enabled);
        Assert.Equal(near.transform.position, line.GetPosition(1));
        // The near turret loses 0.2 × 25 = 5, to three decimals; the far one is untouched.
        Assert.Equal(near.HPMax - 0.2f * 25, near.HP, 3);
        Assert.Equal(far.HPMax, far.HP);
    }

    [Fact]
    public void AssassinShotHitsTheNearestEnemyAndItsLevelLowersTheCostAndRepeats()
    {
        var heath = NoBonuses(Play.Battle(2));
        var enemy = Play.Turret(new Vector3(0, 0, 10));
        enemy.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 0;
        Engine.Step(Play.Dt);
        // The assassin shot costs 2, takes GJ off the still turret within half a second, and then
        // deactivates.
        heath.GJDJ2();
        Assert.Equal(98, heath.mpXian);
        var shot = Object.FindObjectsOfType<Player2ZiDan>().Single();
        Engine.Run(0.5f);
        Assert.Equal(enemy.HPMax - heath.GJ, enemy.HP);
        Assert.False(shot.gameObject.activeSelf);
        // With the target gone, a shot fired later still deactivates itself within 1.6 s.
        enemy.gameObject.SetActive(false);
        Engine.Run(1.1f);
        heath.GJDJ2();
        shot = Object.FindObjectsOfType<Player2ZiDan>().Single();
        Engine.Run(1.6f);
        Assert.False(shot.gameObject.activeSelf);

        // At dengJiJuese2 level 6 with seed 14, one call spends only 2 energy yet leaves two
        // shots.
        heath = NoBonuses(Play.Battle(2, () => PlayerPrefs.SetInt("dengJiJuese2", 6)));
        Random.InitState(14);
        heath.GJDJ2();
        Assert.Equal(98, heath.mpXian);
        Assert.Equal(2, Object.FindObjectsOfType<Player2ZiDan>().Length);
        Assert.Equal("再次攻击", Message());
    }

    [Fact]
    public void EveryBonusThatHitsShowsItsEffect()
    {
        var heath = NoBonuses(Play.Battle(0));
        // Nine bonuses at chance 100, so all of them fire on one attack; boolGJYC and boolSMZ stay
        // off.
        heath.boolShanX = heath.boolSCJG = heath.boolJiaSu = heath.boolzibao = heath.boolGJHF = true;
        heath.boolShanDianLian = heath.boolXiShou = heath.boolZhenKai = heath.boolHuoQiu = true;
        heath.SXjilv = heath.JGjilv = heath.ZiBaojilv = heath.HuiFujilv = heath.GJSDLjilv = heath.GJXiShoujilv = heath.GJZhenKaijilv = heath.GJHuoQiujilv = 100;
        var enemy = Play.Turret(new Vector3(0, 0, 10));
        enemy.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 0;
        Engine.Step(Play.Dt);
        var move = heath.GetComponent<PlayerMove>();
        float speed = move.speed;
        var start = heath.transform.position;
        heath.hpXian = 50;
        heath.GJDJ();

        var hero = heath.transform.position;
        // The hero has moved 4 units toward negative z, and the effects below are placed relative
        // to this new spot or to the turret.
        Assert.Equal(start.z - 4, hero.z, 3);
        Assert.Equal(hero + Vector3.up * 3, Object.FindObjectsOfType<JiGuangGJ>().Single().transform.position);
        Assert.Equal(speed + heath.jiasuShuZhi, move.speed);
        Assert.Equal(hero, GameObject.Find("ZiBao(Clone)").transform.position);
        Assert.Equal(50 + heath.GJHuiFuSMZ, heath.hpXian);
        Assert.Equal("+" + heath.GJHuiFuSMZ, Message());
        Assert.NotNull(GameObject.Find("ShanDianLian(Clone)"));
        Assert.Equal(enemy.transform.position, GameObject.Find("XiShou(Clone)").transform.position);
        Assert.Equal(hero, Object.FindObjectsOfType<SCDiBao>().Single().transform.position);
        Assert.Equal(enemy.transform.position, Object.FindObjectsOfType<SCHuoQiu>().Single().transform.position);
        Engine.Run(2 * Play.Dt);
        Assert.Equal(enemy.HPMax - heath.GJHuoQiuShangHai, enemy.HP);
        // The speed bonus has worn off within 3 s.
        Engine.Run(3);
        Assert.Equal(speed, move.speed);
    }

    [Fact]
    public void RepeatAttackFiresAgain()
    {
        var heath = NoBonuses(Play.Battle(0));
        heath.boolGJYC = true;
        Random.InitState(14);
        heath.GJDJ();
        // The repeat runs the attack twice: two bullets and 2 × 3 energy spent, 100 to 94.
        Assert.Equal(94, heath.mpXian);
        Assert.Equal(2, Object.FindObjectsOfType<DemagePlayer1>().Length);
        Assert.Equal("再次攻击", Message());
    }

    [Fact]
    public void WarriorTrapPinsEnemiesThenLeavesItsBlastFromLevelSix()
    {
        var heath = Play.Battle(0, () => PlayerPrefs.SetInt("jiNengDengjiJueSe", 6));
        var enemy = Play.Turret(heath.transform.position + new Vector3(3, 0, 0));
        heath.GetComponent<PlayerSkill>().JN();
        var trap = Object.FindObjectsOfType<DiBaoTianXing>().Single();
        Assert.Equal(heath.transform.position, trap.transform.position);
        // At 1 s the turret has been drawn within 0.2 of the trap, unharmed; by 2.1 s the trap is
        // destroyed and one blast has taken 20.
        Engine.Run(1);
        Assert.True(Vector3.Distance(trap.transform.position, enemy.transform.position) < 0.2f);
        Assert.Equal(enemy.HPMax, enemy.HP);
        Engine.Run(1.1f);
        Assert.True(trap == null);
        Assert.Single(Object.FindObjectsOfType<Player1JNZiBao>());
        Assert.Equal(enemy.HPMax - 20, enemy.HP);
    }

    [Fact]
    public void MageShieldChangesAreUndoneAfterItsTimeAndTheButtonCoolsDown()
    {
        var heath = Play.Battle(1, () => PlayerPrefs.SetInt("jiNengDengjiJueSe1", 4));
        var skill = heath.GetComponent<Player1Skill>();
        var move = heath.GetComponent<PlayerMove>();
        float speed = move.speed, yuresudu0 = heath.yuresudu0;
        var scale = heath.transform.localScale;
        // Level 4 shield: x scale × 1.5, yuresudu0 zeroed, speed + 2 and 10 energy spent; a second
        // JN while it is active spends nothing.
        skill.JN();
        Assert.Equal(scale.x * 1.5f, heath.transform.localScale.x);
        Assert.Equal(0, heath.yuresudu0);
        Assert.Equal(speed + 2, move.speed);
        Assert.Equal(90, heath.mpXian);
        Assert.NotNull(GameObject.Find("ZhaoZi(Clone)"));
        skill.JN();
        Assert.Equal(90, heath.mpXian);
        // The changes end between 7.9 and 8.1 s; the button fill then reaches 0 within 10 more
        // seconds.
        Engine.Run(7.9f);
        Assert.Equal(0, heath.yuresudu0);
        Engine.Run(0.2f);
        Assert.Equal(scale, heath.transform.localScale);
        Assert.Equal(yuresudu0, heath.yuresudu0);
        Assert.Equal(speed, move.speed);
        Assert.True(Play.Find<Image>("技能1Button").fillAmount > 0);
        Engine.Run(10);
        Assert.Equal(0, Play.Find<Image>("技能1Button").fillAmount);
        skill.JN();
        Assert.Equal(0, heath.yuresudu0);
    }

    [Fact]
    public void AssassinRageTradesHealthForAttackHealsAndEnds()
    {
        var heath = Play.Battle(2, () => PlayerPrefs.SetInt("jiNengDengjiJueSe2", 2));
        var skill = heath.GetComponent<Player2Skill>();
        Engine.Run(18);
        float gj = heath.GJ, hp = heath.hpXian;
        skill.JN();
        // Rage leaves 1 health and adds one twentieth of the health given up to GJ: starting from
        // 81 health, (81 - 1) / 20 = 4.
        Assert.Equal(1, heath.hpXian);
        Assert.Equal(gj + (hp - 1) / 20, heath.GJ, 4);
        Assert.NotNull(GameObject.Find("TanKai(Clone)"));
        Assert.NotNull(GameObject.Find("NuHuo(Clone)"));
        Engine.Run(1.1f);
        // After 1.1 s health is 1 + 2 × 4 = 9; by 5.1 s GJ is back, and a new JN leaves it
        // unchanged.
        Assert.Equal(1 + 2 * 4, heath.hpXian);
        Engine.Run(4);
        Assert.Equal(gj, heath.GJ, 4);
        Assert.Null(GameObject.Find("NuHuo(Clone)"));
        skill.JN();
        Assert.Equal(gj, heath.GJ, 4);
    }

    [Fact]
    public void EmptyEnergySwitchesBulletsAndRefillsInQuarters()
    {
        var heath = NoBonuses(Play.Battle(0));
        // 3 is one warrior attack's cost, so GJDJ empties the energy and sets off the bullet
        // switch.
        heath.mpXian = 3;
        heath.GJDJ();
        Engine.Step(Play.Dt);
        Assert.Equal("正在切换子弹", Message());
        Assert.True(Play.Find<ChangJingMusicQiTa>("ChangJingMusicQiTa").andioQiHuanzidan.isPlaying);
        var text = Play.Find<Text>("MPText");
        // The text climbs by 25 every half second, while mpXian stays 0 until half a second after
        // the text shows 100.
        foreach (var quarter in new[] { 25, 50, 75, 100 })
        {
            Engine.Run(0.5f);
            Assert.Equal("" + quarter, text.text);
        }
        Assert.Equal(0, heath.mpXian);
        Engine.Run(0.5f);
        Assert.Equal(100, heath.mpXian);
    }
}
