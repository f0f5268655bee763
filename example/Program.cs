// The start: loads the menu and plays one battle with the chosen hero, as the engine would, then
// settles, goes back to the menu and claims the achievements reached.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Accepts exactly two arguments: a hero index of 0, 1 or 2, and a battle length in seconds that
// parses with the invariant culture and is positive and finite. The negated comparison also turns
// away NaN, which fails every comparison. Anything else prints the usage line and exits with code
// 2.
if (args.Length != 2 || !int.TryParse(args[0], out int hero) || hero < 0 || hero > 2
    || !float.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) || !(seconds > 0) || float.IsInfinity(seconds))
{
    Console.Error.WriteLine("usage: dotnet run --project example -- HERO(0, 1 or 2) SECONDS(> 0)");
    return 2;
}

// Every frame advances the engine by this fixed step, so a 10 second battle runs about 500 frames
// and every logged time is a multiple of it.
const float dt = 0.02f;
// All the lookups below find objects of the battle scene, so they must come after this call.
Scenes.NewBattle(hero);
var player = GameObject.FindGameObjectWithTag("Player");
var heath = player.GetComponent<PlayerHeath>();
var kou = GameObject.FindGameObjectWithTag("zidanKou");
var skillButton = GameObject.Find("技能1Button").GetComponent<Image>();
var wj = GameObject.Find("ChuShiWJ").GetComponent<ChuShiWJ>();
var jieSuan = JieSuanJieMian.jiemianjiesuan;
var shengCheng = GameObject.FindGameObjectWithTag("DiRenShengCheng").GetComponent<DiRenShengCheng>();
Console.WriteLine($"battle: hero {hero} {wj.IDText.text}, map {Enumerable.Range(0, 3).First(i => GameObject.Find($"Map{i}(Clone)") != null)}, HP {heath.hpXian}, MP {heath.mpXian}, attack {heath.GJ}");

// Holds the joystick up, so the hero backs away from what chases it.
var pad = GameObject.Find("d-pad").GetComponent<UIjoysticks>();
// The drag is sent once, before the loop, and no end event follows it, so the offset of 40 above
// the pad's start position is held for the whole battle.
pad.OnDrag(new PointerEventData { position = new Vector2(pad.initPosition.x, pad.initPosition.y + 40) });

// Holds the enemies alive in the previous frame. It starts empty, so the first frame reports no
// kills.
var enemies = new EnemyHealth[0];
// HP is tracked as a whole number. A drop from 99.6 to 99.2 prints nothing, while a drop from 100
// to 99.5 prints.
int nandu = 0, hp = (int)heath.hpXian;
bool empty = false;
float t = 0;
for (; t < seconds && !heath.isDead; t += dt)
{
    // The lottery panel opens the fight; the buttons are pressed from then on.
    if (wj.chushichoujiang.activeSelf)
    {
        // An attack is pressed only while energy remains and the hero's own attack timer has
        // reached its rate. Hero 2's attack keeps that timer in a field named timer.
        bool attack = heath.mpXian > 0 && (hero == 0 ? kou.GetComponent<PlayerGongji>().suDuTimer >= kou.GetComponent<PlayerGongji>().gongjisudu
            : hero == 1 ? kou.GetComponent<Player1Gongji>().suDuTimer >= kou.GetComponent<Player1Gongji>().gongjisudu
            : kou.GetComponent<Player2GongJi>().timer >= kou.GetComponent<Player2GongJi>().gongjisudu);
        if (attack)
        {
            if (hero == 0) heath.GJDJ(); else if (hero == 1) heath.GJDJ1(); else heath.GJDJ2();
            Console.WriteLine($"{t,5:F1}s attack: MP {heath.mpXian}");
        }
        // Hero 0's skill has no energy check here. A trap is placed whenever none is live, because
        // FindObjectsOfType skips the inactive template.
        if (hero == 0 && UnityEngine.Object.FindObjectsOfType<DiBaoTianXing>().Length == 0)
        {
            player.GetComponent<PlayerSkill>().JN();
            Console.WriteLine($"{t,5:F1}s skill: trap placed");
        }
        else if (hero != 0 && skillButton.fillAmount <= 0 && heath.mpXian > 0)
        {
            // Heroes 1 and 2 use their skill once the skill button's fill has run down to 0 and
            // energy remains.
            if (hero == 1) player.GetComponent<Player1Skill>().JN(); else player.GetComponent<Player2Skill>().JN();
            Console.WriteLine($"{t,5:F1}s skill: {(hero == 1 ? "shield" : "rage")}, HP {heath.hpXian}, attack {heath.GJ}, speed {player.GetComponent<PlayerMove>().speed}");
        }
    }
    // The presses above are applied before the frame runs, so their effects are read after it.
    Scenes.Step(dt);

    if (shengCheng.nandu != nandu)
    {
        nandu = shengCheng.nandu;
        Console.WriteLine($"{t,5:F1}s wave: nandu {nandu}, {UnityEngine.Object.FindObjectsOfType<EnemyHealth>().Length} enemies");
    }
    var now = UnityEngine.Object.FindObjectsOfType<EnemyHealth>();
    // A kill is an enemy that was live last frame, is gone now and has HP at 0 or below.
    // EnemyHealth hides the object when it dies, and hidden objects drop out of FindObjectsOfType.
    foreach (var killed in enemies.Where(e => !now.Contains(e) && e.HP <= 0))
        Console.WriteLine($"{t,5:F1}s kill: {killed.name} (+{killed.jinBi} gold{(killed.BOSS > 0 ? ", boss" : "")})");
    enemies = now;
    if ((int)heath.hpXian != hp)
    {
        hp = (int)heath.hpXian;
        Console.WriteLine($"{t,5:F1}s hero HP {heath.hpXian:0.##}/{heath.HpMax}");
    }
    // The comparison binds before the inequality, so this fires only when energy crosses zero:
    // once on emptying and once on refilling.
    if (heath.mpXian <= 0 != empty)
    {
        empty = !empty;
        Console.WriteLine($"{t,5:F1}s energy {(empty ? "empty: " + GameObject.Find("ZTGXText").GetComponent<Text>().text : "refilled: MP " + heath.mpXian)}");
    }
}

// An open revive panel means the hero died. Declining the revive and calling JieSuanZJ are the two
// ways into settlement here.
if (jieSuan.FuHuo.activeSelf)
{
    Console.WriteLine($"{t,5:F1}s dead: the revive is declined");
    jieSuan.FuHuoFou();
}
else
{
    jieSuan.JieSuanZJ();
}
Console.WriteLine($"settlement: nandu {shengCheng.nandu}, gold {jieSuan.shouYiShuJu.text} x {jieSuan.jiaChengText.text} = {jieSuan.zuiHouShouYiText.text}, coins {PlayerPrefs.GetInt("jinBiZong")}");

// Follow loads any scene that Scene0 asked for. The one Step then lets the menu's objects start
// before the achievement object is looked up.
jieSuan.Scene0();
Scenes.Follow();
Scenes.Step(dt);
var chengJiu = GameObject.Find("ChengJiuXiTong").GetComponent<ChengJiuXiTong>();
bool claimed = true;
// Passes repeat, one frame apart, until a whole pass pays no coins.
while (claimed)
{
    claimed = false;
    // Each public method declared on ChengJiuXiTong is treated as a parameterless claim, and each
    // must have a red-dot field named hongdian plus its name. A name starting with JSXG loses its
    // first two letters, so JSXGabc maps to hongdianXGabc.
    foreach (var claim in typeof(ChengJiuXiTong).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
    {
        // A reached tier shows its red dot.
        var dot = (GameObject)typeof(ChengJiuXiTong).GetField("hongdian" + (claim.Name.StartsWith("JSXG") ? claim.Name.Substring(2) : claim.Name)).GetValue(chengJiu);
        if (!dot.activeInHierarchy) continue;
        int coins = PlayerPrefs.GetInt("jinBiZong");
        claim.Invoke(chengJiu, null);
        // An unchanged coin total means the claim paid nothing, so it does not keep the passes
        // going.
        if (PlayerPrefs.GetInt("jinBiZong") == coins) continue;
        claimed = true;
        Console.WriteLine($"claim {claim.Name}: +{PlayerPrefs.GetInt("jinBiZong") - coins} coins, display {GameObject.Find("JinBiText").GetComponent<Text>().text}");
    }
    Scenes.Step(dt);
}
Console.WriteLine($"totals: coins {PlayerPrefs.GetInt("jinBiZong")}, kills {PlayerPrefs.GetInt("jiShaXiaoGuai")}, bosses {PlayerPrefs.GetInt("jiShaBOSS")}, best {PlayerPrefs.GetInt("jiXianNanDu")}");
return 0;
