/*
 * Load hands Menu or Battle to the engine as the builder of the next scene. Step plays one frame
 * and then calls Follow, which loads whatever level the game requested through Application during
 * that frame. NewBattle chains these: it resets the engine, loads and runs the menu for one frame,
 * lets the optional save callback edit the stored data, writes the hero choice and loads the
 * battle. Menu and Battle each start by creating a fresh Prefabs root, and the helpers Obj,
 * Prefab, With, Sound, Clips, Trigger and Wire build every object from there.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using UnityStandardAssets.Effects;

/// <summary>
/// Builds the game's two scenes from its own classes, as a Unity scene would hold them: objects
/// named and tagged as the scripts look them up, prefabs under an inactive root, inspector fields
/// wired, and blank placeholders where no script of the game's sits.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Holds the root of the scene being built. Menu and Battle each replace it at their start, so
    /// Prefab always parents templates into the current scene.
    /// </summary>
    static Transform prefabs;

    /// <summary>Loads scene 0 (the menu) or 1 (the battle).</summary>
    public static void Load(int index) => Engine.Load(index == 0 ? Menu : Battle);

    /// <summary>Plays one frame and follows a scene load that the game asked for.</summary>
    public static void Step(float dt)
    {
        // Follow runs after the frame, so a load requested during the frame takes effect before
        // the next Step.
        Engine.Step(dt);
        Follow();
    }

    /// <summary>Loads the scene that the game asked for, if any.</summary>
    public static void Follow()
    {
        // A requested level of 0 loads the menu and any other non-negative level loads the battle.
        // A negative value loads nothing.
        if (Application.requestedLevel >= 0) Load(Application.requestedLevel);
    }

    /// <summary>
    /// A new player: loads the menu, where shuju writes the starting data, then the battle with the
    /// chosen hero. save, if given, changes the saved data before the battle loads.
    /// </summary>
    public static void NewBattle(int jueSe, System.Action save = null)
    {
        // Reset comes first so nothing from an earlier scene survives. The hero choice is written
        // after save runs, so save cannot override it.
        Engine.Reset();
        Load(0);
        Step(0.02f);
        save?.Invoke();
        PlayerPrefs.SetInt("jueSeXuanZe", jueSe);
        Load(1);
    }

    /// <summary>
    /// The tag and the parent are applied only when given. A null parent leaves the object at the
    /// scene root.
    /// </summary>
    static GameObject Obj(string name, Transform parent = null, string tag = null)
    {
        var go = new GameObject(name);
        if (tag != null) go.tag = tag;
        if (parent != null) go.transform.parent = parent;
        return go;
    }

    /// <summary>
    /// Templates sit under the inactive Prefabs root, so they stay inactive in the hierarchy while
    /// pools and spawners copy them.
    /// </summary>
    static GameObject Prefab(string name, string tag = null) => Obj(name, prefabs, tag);

    /// <summary>
    /// Adds a component of type T to a fresh object and returns the component, not the object.
    /// </summary>
    static T With<T>(string name, Transform parent = null, string tag = null) where T : Component => Obj(name, parent, tag).AddComponent<T>();

    static AudioSource Sound(GameObject go)
    {
        var source = go.AddComponent<AudioSource>();
        source.clip = new AudioClip(go.name, 1);
        return source;
    }

    /// <summary>
    /// Clip names run from the given name plus 0 upward. Clips("Music001", 3) gives Music0010,
    /// Music0011 and Music0012, which covers the three indices that Music001 plays.
    /// </summary>
    static AudioClip[] Clips(string name, int count) => Enumerable.Range(0, count).Select(i => new AudioClip(name + i, 1)).ToArray();

    static void Trigger(GameObject go, float radius) => go.AddComponent<Collider>().radius = radius;

    // Fills each empty inspector field (GameObject, Text, Slider, Image, Sprite) with a child named
    // after it. GameObject fields are panels and notices that start hidden, but for those named.
    static void Wire(Component owner, params string[] shown)
    {
        // Only fields that are still null are filled, so fields set before Wire is called, such as
        // ChuShiWJ's players and diTu, are kept. Fields of any other type stay null.
        foreach (var f in owner.GetType().GetFields().Where(f => f.GetValue(owner) == null))
        {
            if (f.FieldType == typeof(GameObject))
            {
                var go = Obj(f.Name, owner.transform);
                // A GameObject field starts active only if its name is listed in shown.
                // Wire(shengJi, "zhezhao1", "zhezhao2") leaves those two visible and hides every
                // other GameObject field that Wire creates there.
                go.SetActive(shown.Contains(f.Name));
                f.SetValue(owner, go);
            }
            else if (f.FieldType == typeof(Text) || f.FieldType == typeof(Slider) || f.FieldType == typeof(Image))
                f.SetValue(owner, Obj(f.Name, owner.transform).AddComponent(f.FieldType));
            else if (f.FieldType == typeof(Sprite))
                f.SetValue(owner, new Sprite());
        }
    }

    /// <summary>
    /// Everything except shuju, Music001 and the Prefabs root hangs under the Canvas tagged
    /// UICanvas.
    /// </summary>
    static void Menu()
    {
        prefabs = Obj("Prefabs").transform;
        prefabs.gameObject.SetActive(false);
        // shuju is created before any of the menu's other components.
        Obj("shuju").AddComponent<shuju>();
        var canvas = Obj("Canvas", null, "UICanvas");
        canvas.AddComponent<scenePlay>();
        var coins = With<Text>("JinBiText", canvas.transform);
        coins.gameObject.AddComponent<JBGXText>();
        var music = Obj("Music001");
        Sound(music);
        music.AddComponent<Music001>().audioClip = Clips("Music001", 3);
        // Nothing is listed as shown, so every GameObject field of ChengJiuXiTong starts hidden.
        // That includes the hongdian red dots that Program reads, so only that script can show
        // them.
        Wire(Obj("ChengJiuXiTong", canvas.transform).AddComponent<ChengJiuXiTong>());

        // One shared ShengJiXiaoGuo object, given its Text before it is hidden, serves all three
        // JueSeShengJi components and the VIP component.
        var xiaoGuo = Obj("ShengJiXiaoGuo", canvas.transform);
        xiaoGuo.AddComponent<Text>();
        xiaoGuo.AddComponent<ShengJiXiaoGuo>();
        xiaoGuo.SetActive(false);
        // The suffixes produce the objects JueSeShengJi, JueSeShengJi1 and JueSeShengJi2, given
        // the key names dengJiJuese, dengJiJuese1 and dengJiJuese2.
        foreach (var jueSe in new[] { "", "1", "2" })
        {
            var shengJi = Obj("JueSeShengJi" + jueSe, canvas.transform).AddComponent<JueSeShengJi>();
            shengJi.dengjijuese = "dengJiJuese" + jueSe;
            shengJi.shengJiXiaoGuo = xiaoGuo;
            Wire(shengJi, "zhezhao1", "zhezhao2");
        }
        // Of SkillSJJB's GameObject fields, the ones named heiseZZ2 through heiseZZ9 start shown.
        Wire(Obj("SkillSJJB", canvas.transform).AddComponent<SkillSJJB>(),
            "heiseZZ2", "heiseZZ3", "heiseZZ4", "heiseZZ5", "heiseZZ6", "heiseZZ7", "heiseZZ8", "heiseZZ9");

        Obj("ShangCheng", canvas.transform, "ShangCheng").AddComponent<GouMai>();
        Obj("VIP", canvas.transform).AddComponent<VIP>().shengjixiaoguo = xiaoGuo;
        var vipXianShi = With<Image>("VIPXianShi", canvas.transform).gameObject.AddComponent<VIPXianShi>();
        // VIPXianShi is not wired, so its KaiTongVIP child is created and hidden by hand.
        vipXianShi.KaiTongVIP = With<Text>("KaiTongVIP", vipXianShi.transform).gameObject;
        vipXianShi.KaiTongVIP.SetActive(false);
        With<Text>("ZhiFuSBText", canvas.transform).gameObject.AddComponent<ZhiFuSBText>();
        Wire(Obj("JiNengQieHuan", canvas.transform).AddComponent<JiNengQieHuan>(), "jiNeng0");
        Wire(Obj("TuiChu", canvas.transform).AddComponent<TuiChu>(), "Tuichu");
        With<Text>("JiaZaiText", canvas.transform).gameObject.AddComponent<JiaZaiText>();
        Wire(Obj("CeShi", canvas.transform).AddComponent<CeShi>());
    }

    /// <summary>
    /// Builds, in order, the HUD under a plain Canvas, settlement and music, the enemy spawner, the
    /// pools, the heroes and maps, the boss, and the base.
    /// </summary>
    static void Battle()
    {
        prefabs = Obj("Prefabs").transform;
        prefabs.gameObject.SetActive(false);
        var ui = Obj("Canvas").transform;
        // These Text objects carry no script of their own, only a name.
        foreach (var name in new[] { "HPText", "HPMaxText", "MPText", "MPMaxText", "NPText", "NPMaxText", "技能1主动技能冷却时间Text" })
            With<Text>(name, ui);
        foreach (var name in new[] { "HPSlider", "MPSlider", "NPSlider" })
            With<Slider>(name, ui).value = 1;
        With<Image>("SliderImage", ui, "SliderImage").color = Color.green;
        With<Image>("NPSliderFill", ui, "NPSliderFill");
        With<Image>("技能1Button", ui);
        // The pad sits at (100, 100, 0). Program measures its drag from the pad's initPosition.
        With<UIjoysticks>("d-pad", ui).transform.position = new Vector3(100, 100, 0);
        With<Text>("ZTGXText", ui).gameObject.AddComponent<ZTGXText>();
        With<Text>("DRBUFF", ui).gameObject.AddComponent<DRBUFF>();
        var drjb = With<Text>("DRJBText", ui).gameObject;
        drjb.AddComponent<Animator>();
        drjb.AddComponent<DRJBText>();
        With<Text>("EWaiSHText", ui).gameObject.AddComponent<EWaiSHText>();
        With<Text>("JQQDText", ui).gameObject.AddComponent<JQQDText>();
        var demageText = With<Text>("DemageText", ui).gameObject;
        demageText.AddComponent<DemageText>();
        demageText.SetActive(false);

        var uiCamera = Obj("UICamera", null, "UICamera");
        Sound(uiCamera);
        // Wire hides every GameObject field of JieSuanJieMian, FuHuo included. So when Program
        // finds FuHuo shown, the game itself has opened it.
        Wire(uiCamera.AddComponent<JieSuanJieMian>());
        var music = Obj("ChangJingMusic");
        Sound(music);
        music.AddComponent<ChangJingMusic>().music0 = Clips("ChangJingMusic", 2);
        var qiTa = Obj("ChangJingMusicQiTa");
        Sound(qiTa);
        var qiTaMusic = qiTa.AddComponent<ChangJingMusicQiTa>();
        qiTaMusic.audioClip = Clips("ChangJingMusicQiTa", 4);
        qiTaMusic.andioQiHuanzidan = Sound(Obj("QieHuanZiDan", qiTa.transform));
        // It carries the tag DiRenShengCheng, which is the tag Program uses to look it up.
        Obj("DiRenShengCheng", null, "DiRenShengCheng").AddComponent<DiRenShengCheng>();

        Pools();

        var wj = Obj("ChuShiWJ").AddComponent<ChuShiWJ>();
        // Element i is built by Hero(i). Program finds the chosen map by the clone name
        // Map0(Clone), Map1(Clone) or Map2(Clone).
        wj.players = new[] { Hero(0), Hero(1), Hero(2) };
        wj.diTu = new[] { Prefab("Map0"), Prefab("Map1"), Prefab("Map2") };
        Wire(wj);
        wj.IDText.name = "IDText";

        // The boss is built live in the scene, not as a template.
        Boss();
        var explosion = Prefab("Explosion");
        explosion.AddComponent<ParticleSystem>();
        explosion.AddComponent<ParticleSystemMultiplier>();
        explosion.AddComponent<ExplosionPhysicsForce>();
        // The base stands at (0, 0, -30) and uses the Explosion template as its effect.
        var jiDi = Obj("JiDi").AddComponent<JiDiHeath>();
        jiDi.transform.position = new Vector3(0, 0, -30);
        jiDi.effict = explosion;
    }

    /// <summary>
    /// Builds one hero template tagged Player. Its children are zidanKou (tagged, and found by
    /// Program), jiancediren with a trigger of radius 25, and PlayerZJ one unit up.
    /// </summary>
    static GameObject Hero(int jueSe)
    {
        var hero = Prefab("Player" + jueSe, "Player");
        hero.AddComponent<Animator>();
        Sound(hero);
        Trigger(hero, 1);
        Obj("PlayerShenti", hero.transform).AddComponent<SkinnedMeshRenderer>();
        var kou = Obj("zidanKou", hero.transform, "zidanKou");
        kou.transform.localPosition = new Vector3(0, 1, 1.5f);
        Sound(kou);
        var jianCe = Obj("jiancediren", hero.transform, "jiancediren");
        Sound(jianCe);
        Trigger(jianCe, 25);
        jianCe.AddComponent<jiancediren>();
        Obj("PlayerZJ", hero.transform, "PlayerZJ").transform.localPosition = new Vector3(0, 1, 0);

        var heath = hero.AddComponent<PlayerHeath>();
        heath.materi = Enumerable.Range(0, 4).Select(i => new Material { name = "materi" + i }).ToArray();
        heath.playerMater = new Material();
        heath.jiasutexiao = Prefab("JiaSuTeXiao");
        heath.jiasutexiao.AddComponent<SCJiaSu>();
        hero.AddComponent<PlayerMove>();
        // Each hero gets its attack component on zidanKou and its skill component on the hero,
        // matching what Program asks for. Hero 0 gets PlayerGongji and PlayerSkill with the
        // DiBaoTianXing trap. Hero 1 gets Player1Gongji and Player1Skill with ZhaoZi. Hero 2 gets
        // Player2GongJi and Player2Skill with TanKai and NuHuo.
        if (jueSe == 0)
        {
            kou.AddComponent<PlayerGongji>();
            var diBao = Prefab("DiBaoTianXing");
            Trigger(diBao, 4);
            var ziBao = Prefab("Player1JNZiBao");
            Trigger(ziBao, 4);
            ziBao.AddComponent<Player1JNZiBao>();
            // The trap template's effect is the Player1JNZiBao template, and both have a trigger
            // of radius 4.
            diBao.AddComponent<DiBaoTianXing>().effict = ziBao;
            hero.AddComponent<PlayerSkill>().diBao = diBao;
        }
        else if (jueSe == 1)
        {
            kou.AddComponent<Player1Gongji>();
            var skill = hero.AddComponent<Player1Skill>();
            skill.zhaozi = Prefab("ZhaoZi");
            // The shield skill plays through the hero's own AudioSource, which Sound added above.
            skill.audioSource = hero.GetComponent<AudioSource>();
        }
        else
        {
            kou.AddComponent<Player2GongJi>();
            var skill = hero.AddComponent<Player2Skill>();
            skill.tankai = Prefab("TanKai");
            Trigger(skill.tankai, 5);
            skill.tankai.AddComponent<TanKai>();
            skill.nuHuo = Prefab("NuHuo");
            skill.nuHuo.AddComponent<Player2JNNuHuo>();
        }
        return hero;
    }

    /// <summary>
    /// The shared enemy template: tagged Enemy, with the given HP and gold, a NavMeshAgent at speed
    /// 5, a trigger of radius 1.5 and a sound.
    /// </summary>
    static GameObject Turret(string name, float hp, int jinBi)
    {
        var turret = Prefab(name, "Enemy");
        var health = turret.AddComponent<EnemyHealth>();
        health.HP = hp;
        health.jinBi = jinBi;
        turret.AddComponent<NavMeshAgent>().speed = 5;
        Trigger(turret, 1.5f);
        Sound(turret);
        return turret;
    }

    static GameObject DaPaoTa(string name)
    {
        // Cannon turrets have 20 HP and pay 5 gold. The zidankou muzzle hangs under head, so it
        // moves with it.
        var turret = Turret(name, 20, 5);
        var gongJi = turret.AddComponent<DaPaoGongJi>();
        gongJi.head = Obj("head", turret.transform).transform;
        gongJi.zidankou = Obj("zidankou", gongJi.head).transform;
        return turret;
    }

    /// <summary>
    /// Creates each pool holder with its templates. The holders build their own copies, as
    /// ChuShiEnemyDaPaoZiDan does in its Start.
    /// </summary>
    static void Pools()
    {
        var bullets = Obj("BulletsPool").AddComponent<BulletsPool>();
        var zhanShi = Prefab("ZhanShiZiDan");
        zhanShi.AddComponent<ParticleSystem>();
        Trigger(zhanShi, 2.5f);
        zhanShi.AddComponent<DemagePlayer1>();
        var faShi = Prefab("FaShiZiDan");
        Trigger(faShi, 1);
        faShi.AddComponent<Player1ZiDan>();
        var ciKe = Prefab("CiKeZiDan");
        ciKe.AddComponent<Player2ZiDan>();
        bullets.zidanS = new[] { zhanShi, faShi, ciKe };
        var zhanShiTeXiao = Prefab("ZhanShiTeXiao");
        zhanShiTeXiao.AddComponent<BeiGJTeXiao>();
        var faShiTeXiao = Prefab("FaShiTeXiao");
        faShiTeXiao.AddComponent<LineRenderer>();
        faShiTeXiao.AddComponent<BeiGJTeXiao>();
        var line = Obj("Line", faShiTeXiao.transform);
        line.AddComponent<LineRenderer>();
        line.AddComponent<ShotParticle_Scale>();
        bullets.teXiaoS = new[] { zhanShiTeXiao, faShiTeXiao };

        // Each wave, DiRenShengCheng takes one turret from each of these four: DaPaoTa (20 HP),
        // JianSuPaoTa (15 HP), GongJiPaoTa (20 HP, built like DaPaoTa with DaPaoGongJi) and
        // JiQiangPaoTa (15 HP). Each pays 5 gold.
        var paoTa = Obj("ChuShiEnemyPaoTa").AddComponent<ChuShiEnemyPaoTa>();
        paoTa.daPaoTa = DaPaoTa("DaPaoTa");
        paoTa.jiansuPaoTa = Turret("JianSuPaoTa", 15, 5);
        paoTa.jiansuPaoTa.AddComponent<LineRenderer>();
        var jianSu = paoTa.jiansuPaoTa.AddComponent<JianSuPaoTaGJ>();
        jianSu.head = Obj("head", paoTa.jiansuPaoTa.transform).transform;
        jianSu.zidankou = Obj("zidankou", jianSu.head).transform;
        var paoTa1 = Obj("ChuShiEnemyPaoTa1").AddComponent<ChuShiEnemyPaoTa1>();
        paoTa1.gongjiPaoTa = DaPaoTa("GongJiPaoTa");
        paoTa1.jiQiangPaoTa = Turret("JiQiangPaoTa", 15, 5);
        var jiQiang = paoTa1.jiQiangPaoTa.AddComponent<JiQiangTaGJ>();
        jiQiang.head = Obj("head", paoTa1.jiQiangPaoTa.transform).transform;
        // The machine-gun turret has two muzzles, both under its head.
        jiQiang.qiangkou1 = Obj("qiangkou1", jiQiang.head).transform;
        jiQiang.qiangkou2 = Obj("qiangkou2", jiQiang.head).transform;

        var daPao = Obj("ChuShiEnemyDaPaoZiDan").AddComponent<ChuShiEnemyDaPaoZiDan>();
        daPao.daPaoZiDan = Prefab("DaPaoZiDan");
        Sound(daPao.daPaoZiDan);
        Trigger(daPao.daPaoZiDan, 0.5f);
        daPao.daPaoZiDan.AddComponent<DaPaoZiDan>();
        daPao.daPaoTeXiao = Prefab("DaPaoZiDanTeXiao");
        daPao.daPaoTeXiao.AddComponent<ParticleSystem>();
        Sound(daPao.daPaoTeXiao);
        Trigger(daPao.daPaoTeXiao, 3);
        daPao.daPaoTeXiao.AddComponent<DaPaoZiDanTeXiao>();
        var jiQiangZiDan = Obj("ChuShiJiQiangTaZiDan").AddComponent<ChuShiJiQiangTaZiDan>();
        jiQiangZiDan.ziDan = Prefab("JiQiangTaZiDan");
        Sound(jiQiangZiDan.ziDan);
        Trigger(jiQiangZiDan.ziDan, 0.3f);
        jiQiangZiDan.ziDan.AddComponent<JiQiangTaZiDan>();
        var player1 = Obj("ChuShiPlayer1").AddComponent<ChuShiPlayer1>();
        player1.player1JG = Prefab("Player1JG");
        player1.player1JG.AddComponent<LineRenderer>();
        player1.player1JG.AddComponent<Player1JGGJ>();

        var jiaCheng = Obj("ChuShiJiaCheng").AddComponent<ChuShiJiaCheng>();
        jiaCheng.jiGuang = Prefab("JiGuang");
        jiaCheng.jiGuang.AddComponent<LineRenderer>();
        Sound(jiaCheng.jiGuang);
        jiaCheng.jiGuang.AddComponent<JiGuangGJ>();
        jiaCheng.ZiBao = Prefab("ZiBao");
        var jiaCheng1 = Obj("ChuShiJiaCheng1").AddComponent<ChuShiJiaCheng1>();
        jiaCheng1.jiaSu = Prefab("JiaSu");
        jiaCheng1.ZiBaoTeXiao = Prefab("ZiBaoTeXiao");
        var jiaCheng2 = Obj("ChuShiJiaCheng2").AddComponent<ChuShiJiaCheng2>();
        jiaCheng2.ShanDianLian = Prefab("ShanDianLian");
        jiaCheng2.XiShou = Prefab("XiShou");
        var jiaCheng3 = Obj("ChuShiJiaCheng3").AddComponent<ChuShiJiaCheng3>();
        jiaCheng3.ZhenKai = Prefab("ZhenKai");
        Sound(jiaCheng3.ZhenKai);
        Trigger(jiaCheng3.ZhenKai, 4);
        jiaCheng3.ZhenKai.AddComponent<SCDiBao>();
        jiaCheng3.HuoQiu = Prefab("HuoQiu");
        Sound(jiaCheng3.HuoQiu);
        Trigger(jiaCheng3.HuoQiu, 4);
        jiaCheng3.HuoQiu.AddComponent<SCHuoQiu>();

        var wuQi = Obj("ChuShiEnemyWuQi").AddComponent<ChuShiEnemyWuQi>();
        wuQi.Jian = Prefab("Jian");
        wuQi.xiaoXiongZD = Prefab("XiaoXiongZD");
        var jiChe = Obj("ChuShiJiCheBossZiDan").AddComponent<ChuShiJiCheBossZiDan>();
        jiChe.zidan = Prefab("JiCheBOSSZiDan");
        jiChe.zidan.AddComponent<JiCheBOSSZiDan>();
        jiChe.dilei = Prefab("DiLeiBZ");
        // One DiLeiTeXiao template is made here and another in Boss, so two templates share that
        // name.
        jiChe.dilei.AddComponent<DiLeiBZ>().a = DiLeiTeXiao();
        var xiangZi = Obj("ChuShiXiangZiBS").AddComponent<ChuShiXiangZiBS>();
        xiangZi.bangshou = Prefab("BangShou");
        xiangZi.ZiDan = Prefab("BangShouZiDan");
        var dead = Obj("ChuShiEnemyDead").AddComponent<ChuShiEnemyDead>();
        dead.EnemyDead = Prefab("EnemyDead");
        dead.EnemyAttack = Prefab("EnemyAttack");
    }

    /// <summary>
    /// Each call makes a new template rather than reusing an existing one.
    /// </summary>
    static GameObject DiLeiTeXiao()
    {
        var blast = Prefab("DiLeiTeXiao");
        Trigger(blast, 3);
        blast.AddComponent<DiLeiTeXiao>();
        return blast;
    }

    static void Boss()
    {
        // The boss is tagged Enemy like the turrets. With xiaoGuai 0 and BOSS 1, its death is
        // reported to EnemySiWangChuLi as a boss, and Program prints ", boss".
        var boss = Obj("ShuangShengZi", null, "Enemy");
        var health = boss.AddComponent<EnemyHealth>();
        health.HP = 200;
        health.jinBi = 50;
        health.xiaoGuai = 0;
        health.BOSS = 1;
        boss.AddComponent<NavMeshAgent>().speed = 4;
        boss.AddComponent<EnemyBoosMove>();
        Sound(boss);
        Trigger(boss, 2);
        var daoDan = Prefab("XHDaoDan");
        Trigger(daoDan, 1);
        daoDan.AddComponent<XHDaoDan>().paoDanEffict = DiLeiTeXiao();
        var shuangShengZi = boss.AddComponent<ShuangShengZi>();
        shuangShengZi.daBOOS = true;
        shuangShengZi.lineRender = With<LineRenderer>("Line", boss.transform);
        shuangShengZi.lineRender.enabled = false;
        shuangShengZi.EnemymeshRender = With<SkinnedMeshRenderer>("Body", boss.transform);
        shuangShengZi.materiala = new Material();
        // zi1 and zi2 point to the same XHDaoDan template.
        shuangShengZi.zi1 = daoDan;
        shuangShengZi.zi2 = daoDan;
        shuangShengZi.NPslider = With<Slider>("BossNPSlider", boss.transform);
        shuangShengZi.NPText = With<Text>("BossNPText", boss.transform);
        // The boss starts 40 units along z, where EnemyBoosMove sets its agent after the player.
        boss.transform.position = new Vector3(0, 1, 40);
    }
}
