/*
 * Tests the end-of-run flow and the menu screens by saving PlayerPrefs before a scene loads,
 * calling the screens' button methods directly and reading back prefs, texts, active flags and
 * Time.timeScale. Battle tests go through Play.Battle, menu tests through Menu; both take a save
 * action, so stored values are in place before the screens first read them. Click confirms a
 * button chose and started a given clip on the shared Music001 source. Timed messages are checked
 * by running just past their delay and expecting them hidden.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 14 to 20: death, revive and settlement, then the menu's screens.</summary>
public class MenuTests
{
    /// <summary>
    /// Resets the engine, applies save, loads scene 0 and steps once so the screens have run a
    /// frame; returns the first T found, so each screen type is expected once.
    /// </summary>
    static T Menu<T>(System.Action save = null) where T : Component
    {
        Engine.Reset();
        save?.Invoke();
        Scenes.Load(0);
        Engine.Step(Play.Dt);
        return Object.FindObjectsOfType<T>()[0];
    }

    static int Coins() => PlayerPrefs.GetInt("jinBiZong");

    /// <summary>
    /// Checks that the shared source holds audioClip[clip] and is playing, meaning the last click
    /// chose that clip.
    /// </summary>
    static AudioSource Click(int clip)
    {
        var music = Music001.music001;
        Assert.Same(music.audioClip[clip], music.audioSou.clip);
        Assert.True(music.audioSou.isPlaying);
        return music.audioSou;
    }

    /// <summary>
    /// A VIP revives for free; 60 coins pay 50 and leave 10.
    /// </summary>
    [Theory]
    [InlineData(1, 0, 0)]
    [InlineData(0, 60, 10)]
    public void ReviveRestoresFullHpOnceForVipOrFiftyCoins(int vip, int coins, int left)
    {
        var heath = Play.Battle(0, () => { PlayerPrefs.SetInt("VIP", vip); PlayerPrefs.SetInt("jinBiZong", coins); });
        var jieSuan = JieSuanJieMian.jiemianjiesuan;
        heath.TakeDemage(500);
        Assert.True(jieSuan.FuHuo.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // Reviving must restore HpMax, clear the dead state, hide the panel, resume time and place
        // the hero at SCDiBao's position.
        jieSuan.FuHuoShi();
        Assert.Equal(heath.HpMax, heath.hpXian);
        Assert.False(heath.isDead);
        Assert.False(heath.anim.GetBool("Dead"));
        Assert.False(jieSuan.FuHuo.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(left, Coins());
        Assert.Equal(heath.transform.position, Object.FindObjectsOfType<SCDiBao>().Single().transform.position);

        // A second death must skip the revive panel and open the settlement screen, so revive
        // works once per run.
        heath.TakeDemage(500);
        Assert.False(jieSuan.FuHuo.activeSelf);
        Assert.True(jieSuan.jiesuanjiemian.activeSelf);
    }

    [Fact]
    public void ReviveWithoutFiftyCoinsSaysSoAndStaysPaused()
    {
        // 49 is one coin short: the shortage message shows while HP, coins, the panel and the
        // pause stay as they were.
        var heath = Play.Battle(0, () => PlayerPrefs.SetInt("jinBiZong", 49));
        var jieSuan = JieSuanJieMian.jiemianjiesuan;
        heath.TakeDemage(500);
        jieSuan.FuHuoShi();
        Assert.True(jieSuan.YuEBuZu.activeSelf);
        Assert.True(jieSuan.FuHuo.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, heath.hpXian);
        Assert.Equal(49, Coins());
    }

    [Fact]
    public void DecliningSettlesTheRunAndScene0LoadsTheMenu()
    {
        var heath = Play.Battle(0, () => { PlayerPrefs.SetFloat("jiaCheng", 2); PlayerPrefs.SetInt("jinBiZong", 7); PlayerPrefs.SetInt("jiXianNanDu", 2); });
        int killGold = 0;
        var jieSuan = JieSuanJieMian.jiemianjiesuan;
        var music = ChangJingMusic.changJingMusic;
        // Starts the scene music so the test can see settlement stop it.
        music.QieHuan0();
        // nandu 3 is above the saved jiXianNanDu of 2, so settling must raise the record to 3.
        Object.FindObjectsOfType<DiRenShengCheng>().Single().nandu = 3;
        for (int i = 0; i < 2; i++)
        {
            // Two turret kills and the boss kill; their jinBi values add up to killGold.
            var turret = Play.Turret(new Vector3(0, 0, 20));
            turret.TakeDemage(turret.HP);
            killGold += turret.jinBi;
        }
        var boss = Object.FindObjectsOfType<ShuangShengZi>().Single().GetComponent<EnemyHealth>();
        boss.TakeDemage(boss.HP);
        killGold += boss.jinBi;
        heath.TakeDemage(500);
        jieSuan.FuHuoFou();

        Assert.True(jieSuan.jiesuanjiemian.activeSelf);
        int gold = int.Parse(jieSuan.shouYiShuJu.text);
        // After removing killGold and 3 × 45 = 135, the shown gold must lie from 50 to 79.
        Assert.InRange(gold - killGold - 3 * 45, 50, 79);
        // The final figure is the gold times jiaCheng 2 and is added to the 7 saved coins.
        Assert.Equal("" + gold * 2, jieSuan.zuiHouShouYiText.text);
        Assert.Equal(7 + gold * 2, Coins());
        Assert.Equal(2, PlayerPrefs.GetInt("jiShaXiaoGuai"));
        Assert.Equal(1, PlayerPrefs.GetInt("jiShaBOSS"));
        Assert.Equal(3, PlayerPrefs.GetInt("jiXianNanDu"));
        // Settlement must stop the scene music and play the screen's own AudioSource.
        Assert.False(music.audioSou.isPlaying);
        Assert.True(jieSuan.GetComponent<AudioSource>().isPlaying);

        // Scene0 must resume time; after Scenes.Follow, ChengJiuXiTong must be found and UICamera
        // must not.
        jieSuan.Scene0();
        Assert.Equal(1, Time.timeScale);
        Scenes.Follow();
        Assert.NotNull(GameObject.Find("ChengJiuXiTong"));
        Assert.Null(GameObject.Find("UICamera"));
    }

    [Fact]
    public void ClaimingAReachedAchievementPaysOnceAndRevealsTheNextTier()
    {
        // 150 kills fill the 100 tier and half the 300 tier, and jiXianNanDu 4 is 4/5 of its tier;
        // only the 100 tier's dot shows and the 300 tier is hidden.
        var chengJiu = Menu<ChengJiuXiTong>(() => { PlayerPrefs.SetInt("jiShaXiaoGuai", 150); PlayerPrefs.SetInt("jinBiZong", 5); PlayerPrefs.SetInt("jiXianNanDu", 4); });
        Assert.Equal(1, chengJiu.jSXG100Slider.value);
        Assert.Equal(150 / 300f, chengJiu.jSXG300Slider.value);
        Assert.Equal(4 / 5f, chengJiu.JXND5Slider.value);
        Assert.Equal("150", chengJiu.jSXG300Text.text);
        Assert.True(chengJiu.hongdianXG100.activeSelf);
        Assert.False(chengJiu.jSXG300.activeSelf);

        // Claiming pays 100 (5 becomes 105), saves JSXG100 as 1, updates the coin text, hides the
        // claimed tier, reveals the next and plays clip 0.
        chengJiu.JSXG100();
        Assert.Equal(105, Coins());
        Assert.Equal(1, PlayerPrefs.GetInt("JSXG100"));
        Assert.Equal("105", Play.Find<Text>("JinBiText").text);
        Assert.False(chengJiu.jSXG100.activeSelf);
        Assert.True(chengJiu.jSXG300.activeSelf);
        Click(0);
        // Prefs changed while the screen is open show only after it is re-enabled: 7 boss kills
        // read as 7/20 and jiXianNanDu 5 completes its tier.
        PlayerPrefs.SetInt("jiShaBOSS", 7);
        PlayerPrefs.SetInt("jiXianNanDu", 5);
        Assert.False(chengJiu.hongdianJXND5.activeSelf);
        chengJiu.gameObject.SetActive(false);
        chengJiu.gameObject.SetActive(true);
        Assert.Equal(7 / 20f, chengJiu.BOSS20Slider.value);
        Assert.True(chengJiu.jXND5.activeSelf);
        Assert.True(chengJiu.hongdianJXND5.activeSelf);

        // The claimed 100 tier and the unmet 300 tier (150 of 300) must pay nothing and flash
        // weiManZuYaoqiu for under 0.52 s.
        foreach (var claim in new System.Action[] { chengJiu.JSXG100, chengJiu.JSXG300 })
        {
            claim();
            Assert.Equal(105, Coins());
            Assert.True(chengJiu.weiManZuYaoqiu.activeSelf);
            Engine.Run(0.52f);
            Assert.False(chengJiu.weiManZuYaoqiu.activeSelf);
        }
    }

    [Fact]
    public void UpgradeTakesThePriceSavesTheLevelBonusAndShowsIt()
    {
        // From 1500 coins the upgrade must cost 1000, save level 2, raise hpZong to 110 while
        // hpZong1 stays 100, show HP+10 and the next price of 3000.
        var shengJi = Menu<JueSeShengJi>(() => PlayerPrefs.SetInt("jinBiZong", 1500));
        Assert.Equal("dengJiJuese", shengJi.dengjijuese);
        Assert.Equal("升级:1000", shengJi.shengJi1Text.text);
        shengJi.DJSG();
        Assert.Equal(500, Coins());
        Assert.Equal(2, PlayerPrefs.GetInt("dengJiJuese"));
        Assert.Equal(110, PlayerPrefs.GetFloat("hpZong"));
        Assert.Equal(100, PlayerPrefs.GetFloat("hpZong1"));
        Assert.True(shengJi.shengJiXiaoGuo.activeSelf);
        Assert.Equal("HP+10", shengJi.shengJiXiaoGuo.GetComponent<Text>().text);
        Assert.Equal("500", Play.Find<Text>("JinBiText").text);
        Assert.Equal("升级:3000", shengJi.shengJi1Text.text);
        Assert.Equal("血量：110", shengJi.xueliangText.text);
        Click(2);

        // 500 coins fall short of 3000: nothing changes and jinbiBZ flashes for under 0.52 s.
        shengJi.DJSG();
        Assert.Equal(500, Coins());
        Assert.Equal(2, PlayerPrefs.GetInt("dengJiJuese"));
        Assert.True(shengJi.jinbiBZ.activeSelf);
        Engine.Run(0.52f);
        Assert.False(shengJi.jinbiBZ.activeSelf);

        // Three upgrades in the save step must end at level 4, and the rate the zidanKou object's
        // Player1Gongji fires at must be gongjiSudu1, which by then differs from gongjiSudu.
        Play.Battle(1, () => { PlayerPrefs.SetInt("jinBiZong", 9000); for (int i = 0; i < 3; i++) Object.FindObjectsOfType<JueSeShengJi>()[0].DJSG(); });
        Assert.Equal(4, PlayerPrefs.GetInt("dengJiJuese"));
        Assert.NotEqual(PlayerPrefs.GetFloat("gongjiSudu"), PlayerPrefs.GetFloat("gongjiSudu1"));
        Assert.Equal(PlayerPrefs.GetFloat("gongjiSudu1"), GameObject.FindGameObjectWithTag("zidanKou").GetComponent<Player1Gongji>().gongjisudu);
    }

    [Fact]
    public void ShopTakesThePriceAndLiftsTheMaskOrSaysCoinsAreShort()
    {
        // From 150 coins skill 2 costs 100 and lifts its mask; skill 3 is then unaffordable, so
        // its mask stays and moneyBG shows its message for about a second.
        var shop = Menu<SkillSJJB>(() => PlayerPrefs.SetInt("jinBiZong", 150));
        Assert.True(shop.Button2.activeSelf);
        Assert.False(shop.Button3.activeSelf);
        shop.JNDengJi2();
        Assert.Equal(50, Coins());
        Assert.False(shop.heiseZZ2.activeSelf);
        shop.JNDengJi3();
        Assert.Equal(50, Coins());
        Assert.True(shop.heiseZZ3.activeSelf);
        Assert.True(shop.moneyBG.activeSelf);
        Assert.Equal("金币不足", shop.moneyBGText.text);
        Engine.Run(1.02f);
        Assert.False(shop.moneyBG.activeSelf);

        // With hpZong 100 and level 3 saved, Button4 must show in place of Button2 along with the
        // price of 2500.
        shop = Menu<SkillSJJB>(() => { PlayerPrefs.SetFloat("hpZong", 100); PlayerPrefs.SetInt("dengJiJuese", 3); });
        Assert.True(shop.Button4.activeSelf);
        Assert.False(shop.Button2.activeSelf);
        Assert.Equal("升级(2500)", shop.DJTSText.text);
    }

    [Fact]
    public void VipShowsAFailedPaymentAndGrantsAPaidOne()
    {
        // Without VIP the badge is black and a click shows its text for under 1.02 s.
        var vip = Menu<VIP>(() => PlayerPrefs.SetInt("jinBiZong", 3));
        var xianShi = VIPXianShi.vipxianShi;
        Assert.Equal(Color.black, xianShi.GetComponent<Image>().color);
        xianShi.DianJi();
        Assert.Equal("未开通VIP", xianShi.KaiTongVIP.GetComponent<Text>().text);
        Engine.Run(1.02f);
        Assert.False(xianShi.KaiTongVIP.activeSelf);

        // Payment results arrive by SendMessage; a failure shows its message on ZhiFuSBText for
        // under 0.82 s and grants nothing.
        vip.gameObject.SendMessage("OnPay_Fail", "网络错误");
        var fail = ZhiFuSBText.zhiFuSBText;
        Assert.True(fail.gameObject.activeSelf);
        Assert.Equal("网络错误", fail.GetComponent<Text>().text);
        Engine.Run(0.82f);
        Assert.False(fail.gameObject.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("VIP"));

        // Success must add 20000 coins (3 becomes 20003), set VIP and JieSuoSMQS to 1 and jiaCheng
        // to 2, turn the badge white and change its click text.
        vip.gameObject.SendMessage("OnPay_Succeed");
        Assert.Equal(20003, Coins());
        Assert.Equal(1, PlayerPrefs.GetInt("VIP"));
        Assert.Equal(2, PlayerPrefs.GetFloat("jiaCheng"));
        Assert.Equal(1, PlayerPrefs.GetInt("JieSuoSMQS"));
        Assert.Equal("恭喜你开启VIP，感谢你的支持", vip.shengjixiaoguo.GetComponent<Text>().text);
        Assert.Equal(Color.white, xianShi.GetComponent<Image>().color);
        xianShi.DianJi();
        Assert.Equal("已开通VIP", xianShi.KaiTongVIP.GetComponent<Text>().text);
    }

    [Fact]
    public void SkillPagesShowOneAtATimeWithTheCloseSound()
    {
        var pages = Menu<JiNengQieHuan>();
        void Shown(params bool[] shown) => Assert.Equal(shown, new[] { pages.jiNeng0.activeSelf, pages.jiNeng1.activeSelf, pages.jiNeng2.activeSelf });
        Shown(true, false, false);
        foreach (var (turn, shown) in new (System.Action, bool[])[] {
            (pages.JiNeng0XiaYiGe, new[] { false, true, false }), (pages.JiNeng1XiaYiGe, new[] { false, false, true }),
            (pages.JiNeng2ShangYiGe, new[] { false, true, false }), (pages.JiNeng1ShangYiGe, new[] { true, false, false }),
            (pages.JiNengGuanBi, new[] { false, false, false }) })
        {
            // Stopping the source first proves each turn starts clip 1 again; every turn must
            // leave exactly one page shown, or none after closing.
            Music001.music001.audioSou.Stop();
            turn();
            Shown(shown);
            Click(1);
        }
    }

    [Fact]
    public void SmallScreensQuitDialogLoadingTipAndDebugReadout()
    {
        // Seed 2 makes any random roll on the loading screen repeatable; only a non-empty tip is
        // required.
        Random.InitState(2);
        var tuiChu = Menu<TuiChu>(() => PlayerPrefs.SetInt("VIP", 1));
        tuiChu.FanHui();
        Assert.False(tuiChu.Tuichu.activeSelf);
        tuiChu.TuiChuGame();
        Assert.True(Application.quitRequested);
        Assert.NotEqual("", Play.Find<Text>("JiaZaiText").text);
        var ceShi = Object.FindObjectsOfType<CeShi>().Single();
        // CeShi must reflect a changed pref after one step: its texts read 1, 0 and the new
        // jiaCheng 2.5.
        PlayerPrefs.SetFloat("jiaCheng", 2.5f);
        Engine.Step(Play.Dt);
        Assert.Equal(new[] { "1", "0", "2.5" }, new[] { ceShi.text1.text, ceShi.text2.text, ceShi.text3.text });
    }
}
