/*
 * Drives one character's upgrade panel. The PlayerPrefs key named in dengjijuese holds that
 * character's level, which sets the upgrade price, the filled star images, the lifted masks and
 * the stats shown. DJSG buys a level when the stored gold total covers the price and raises the
 * level. DJXGTJ then picks the DJ2 to DJ7 bonus for the new level and shows its message, and SJGX
 * and YeMianGX redraw the panel. Each DJ method writes lasting stat changes to keys tied to the
 * character, chosen by comparing dengjijuese with dengJiJuese, dengJiJuese1 or dengJiJuese2, whose
 * stat keys carry no suffix, 1 or 2 respectively.
 */
using UnityEngine;
using UnityEngine.UI;

public class JueSeShengJi : MonoBehaviour
{
    public Text shengJi1Text;
    /// <summary>
    /// Price of the next level, set by SJGX and read by DJSG; it keeps its last value when the
    /// stored level matches no price tier.
    /// </summary>
    int jinbiSJ = 0;

    /// <summary>
    /// Scratch copy of the level during a purchase; the stored key is what every other method
    /// reads.
    /// </summary>
    int dengji = 0;

    public GameObject zhezhao1;
    public GameObject zhezhao2;

    public GameObject shengJiXiaoGuo;

    public Text dengjiText;
    public Text gongjiText;
    public Text gongsuText;
    public Text xueliangText;
    public Text nengliangText;
    public Text yisuText;

    public GameObject jinbiBZ;
    /// <summary>
    /// Public, so it can be set from the Inspector; the branches below act only on dengJiJuese,
    /// dengJiJuese1 or dengJiJuese2, and any other key leaves the stats and their labels unchanged.
    /// </summary>
    public string dengjijuese;

    /// <summary>
    /// Six star images filled in order with sprite1; the code only ever assigns sprite1, so a star
    /// once filled stays filled while the panel exists.
    /// </summary>
    public Image image1;
    public Sprite sprite1;
    public Image image2;
    public Image image3;
    public Image image4;
    public Image image5;
    public Image image6;

    void Start()
    {
        SJGX();
        YeMianGX();
    }

    /// <summary>
    /// Runs on every activation, so the panel redraws when reopened; on the first activation it
    /// runs before Start, which draws it again.
    /// </summary>
    void OnEnable()
    {
        SJGX();
        YeMianGX();
    }

    void SJGX()
    {
        // Levels up to 6 can still be bought. Level n shows the price of reaching n+1 and fills
        // the first n-1 stars; for example, level 3 costs 5000 and fills image1 and image2. A
        // level of 0 or below matches no tier, so the price and label stay as they were.
        if(PlayerPrefs.GetInt(dengjijuese) <= 6)
        {
            for (int i = 1; i <= 6; i++)
            {
                if (PlayerPrefs.GetInt(dengjijuese) == i)
                {
                    if (i == 1)
                    {
                        jinbiSJ = 1000;
                    }
                    else if (i == 2)
                    {
                        jinbiSJ = 3000;
                        image1.sprite = sprite1;
                    }
                    else if (i == 3)
                    {
                        jinbiSJ = 5000;
                        image1.sprite = sprite1;
                        image2.sprite = sprite1;
                    }
                    else if (i == 4)
                    {
                        jinbiSJ = 7000;
                        image1.sprite = sprite1;
                        image2.sprite = sprite1;
                        image3.sprite = sprite1;
                    }
                    else if (i == 5)
                    {
                        jinbiSJ = 10000;
                        image1.sprite = sprite1;
                        image2.sprite = sprite1;
                        image3.sprite = sprite1;
                        image4.sprite = sprite1;
                    }
                    else if (i == 6)
                    {
                        jinbiSJ = 15000;
                        image1.sprite = sprite1;
                        image2.sprite = sprite1;
                        image3.sprite = sprite1;
                        image4.sprite = sprite1;
                        image5.sprite = sprite1;
                    }


                    shengJi1Text.text = "升级:" + jinbiSJ;
                }
            }
        }
        else
        {
            // Above level 6 the character is maxed: the label switches to the maxed text and all
            // six stars fill.
            shengJi1Text.text = "已满级";
            image1.sprite = sprite1;
            image2.sprite = sprite1;
            image3.sprite = sprite1;
            image4.sprite = sprite1;
            image5.sprite = sprite1;
            image6.sprite = sprite1;
        }


        // Masks lift at levels 3 and 6; nothing here switches them back on.
        if(PlayerPrefs.GetInt(dengjijuese) >= 3)
        {
            zhezhao1.SetActive(false);
        }
        if (PlayerPrefs.GetInt(dengjijuese) >= 6)
        {
            zhezhao2.SetActive(false);
        }

        
    }

    public void DJSG()
    {
        // This sound call comes before any check, so it plays even when the purchase fails or the
        // character is maxed.
        Music001.music001.GuanBi1();

        // The level-6 check lets the last purchase take the character to 7, which DJXGTJ maps to
        // DJ7 and SJGX then shows as maxed.
        if (PlayerPrefs.GetInt(dengjijuese) <= 6)
        {
            if(PlayerPrefs.GetInt("jinBiZong") >= jinbiSJ)
            {
                Music001.music001.ShengJi2();
                // jinbiSJ still holds the price SJGX set for the current level, since the level is
                // raised only after this call.
                shuju.shuJu.JinBiChuLi(jinbiSJ);
                dengji = PlayerPrefs.GetInt(dengjijuese);
                dengji += 1;
                PlayerPrefs.SetInt(dengjijuese, dengji);

                shengJiXiaoGuo.SetActive(true);
                // Order matters: DJXGTJ reads the level just stored to pick the bonus, and SJGX
                // has to run after the save to price the following level.
                DJXGTJ();
                JBGXText.jBGXText.JBGXXS();
                SJGX();
                YeMianGX();
            }
            else
            {
                jinbiBZ.SetActive(true);
                // The shortfall panel closes itself after 0.5 seconds through JinBiBZLK.
                Invoke("JinBiBZLK", 0.5f);
            }
        }
    }

    void DJXGTJ()
    {
        // The loop finds the one i where the new level equals i+1, so level 2 runs DJ2 and level 7
        // runs DJ7; levels outside 2-7 apply nothing. Each character branch calls the same DJ
        // method but shows its own message.
        for (int i = 1; i <= 6; i++)
        {
            if(dengjijuese == "dengJiJuese")
            {
                if (PlayerPrefs.GetInt(dengjijuese) == i + 1)
                {
                    if (i == 1)
                    {
                        DJ2();
                        ShengJiXiaoGuo.shengjixiaoguo.XiaoGuoXianShi("HP+10");
                    }
                    else if (i == 2)
                    {
                        DJ3();
                        ShengJiXiaoGuo.shengjixiaoguo.XiaoGuoXianShi("攻击可以暴击,并且攻击增加0.5");
                    }
                    else if (i == 3)
                    {
                        DJ4();
                        ShengJiXiaoGuo.shengjixiaoguo.XiaoGuoXianShi("攻速冷却减少0.025,能量值增加50");
                    }
                    else if (i == 4)
                    {
                        DJ5();
                        ShengJiXiaoGuo.shengjixiaoguo.XiaoGuoXianShi("移动速度增加1");
                    }
                    else if (i == 5)
                    {
                        DJ6();
                        ShengJiXiaoGuo.shengjixiaoguo.XiaoGuoXianShi("攻击有几率后退");
                    }
                    else if (i == 6)
                    {
                        DJ7();
                        ShengJiXiaoGuo.shengjixiaoguo.XiaoGuoXianShi("HP+20,暴击几率增加,攻击加0.5,攻速冷却减少0.025,移速增加0.5,后退几率增加");
                    }
                }
            }
            else if(dengjijuese == "dengJiJuese1")
            {
                if (PlayerPrefs.GetInt(dengjijuese) == i + 1)
                {
                    if (i == 1)
                    {
                        DJ2();
                        ShengJiXiaoGuo.shengjixiaoguo.XiaoGuoXianShi("HP+20");
                    }
                    else if (i == 2)
                    {
                        DJ3();
                        ShengJiXiaoGuo.shengjixiaoguo.XiaoGuoXianShi("蓄能速度增加");
                    }
                    else if (i == 3)
                    {
                        DJ4();
                        ShengJiXiaoGuo.shengjixiaoguo.XiaoGuoXianShi("能量+100");
                    }
                    else if (i == 4)
                    {
                        DJ5();
                        ShengJiXiaoGuo.shengjixiaoguo.XiaoGuoXianShi("移动速度增加1");
                    }
                    else if (i == 5)
                    {
                        DJ6();
                        ShengJiXiaoGuo.shengjixiaoguo.XiaoGuoXianShi("攻击有几率召唤圣光");
                    }
                    else if (i == 6)
                    {
                        DJ7();
                        ShengJiXiaoGuo.shengjixiaoguo.XiaoGuoXianShi("HP+30,能量+100,移速增加0.5,圣光增强");
                    }
                }
            }
            else if(dengjijuese == "dengJiJuese2")
            {
                if (PlayerPrefs.GetInt(dengjijuese) == i + 1)
                {
                    if (i == 1)
                    {
                        DJ2();
                        ShengJiXiaoGuo.shengjixiaoguo.XiaoGuoXianShi("HP+15");
                    }
                    else if (i == 2)
                    {
                        DJ3();
                        ShengJiXiaoGuo.shengjixiaoguo.XiaoGuoXianShi("每10秒回复5点生命");
                    }
                    else if (i == 3)
                    {
                        DJ4();
                        ShengJiXiaoGuo.shengjixiaoguo.XiaoGuoXianShi("攻击扣除能量减少至1");
                    }
                    else if (i == 4)
                    {
                        DJ5();
                        ShengJiXiaoGuo.shengjixiaoguo.XiaoGuoXianShi("移动速度增加1");
                    }
                    else if (i == 5)
                    {
                        DJ6();
                        ShengJiXiaoGuo.shengjixiaoguo.XiaoGuoXianShi("有10的几率再次攻击一次");
                    }
                    else if (i == 6)
                    {
                        DJ7();
                        ShengJiXiaoGuo.shengjixiaoguo.XiaoGuoXianShi("HP+20,每秒回复1点生命,移速增加0.5,再次攻击几率增加5");
                    }
                }
            }
            
        }
    }

    /// <summary>
    /// Health bonus on the character's own key: +10 on hpZong, +20 on hpZong1 or +15 on hpZong2.
    /// </summary>
    void DJ2()
    {
        if (dengjijuese == "dengJiJuese")
        {
            float hpzong = PlayerPrefs.GetFloat("hpZong");
            hpzong += 10;
            PlayerPrefs.SetFloat("hpZong", hpzong);
        }
        else if (dengjijuese == "dengJiJuese1")
        {
            float hpzong = PlayerPrefs.GetFloat("hpZong1");
            hpzong += 20;
            PlayerPrefs.SetFloat("hpZong1", hpzong);
        }
        else if (dengjijuese == "dengJiJuese2")
        {
            float hpzong = PlayerPrefs.GetFloat("hpZong2");
            hpzong += 15;
            PlayerPrefs.SetFloat("hpZong2", hpzong);
        }
    }

    /// <summary>
    /// Writes unlock flag keys as 1; for dengJiJuese it also adds 0.5 attack, so a stored 2.0
    /// becomes 2.5.
    /// </summary>
    void DJ3()
    {
        if (dengjijuese == "dengJiJuese")
        {
            PlayerPrefs.SetInt("baoJi", 1);
            float gongji = PlayerPrefs.GetFloat("gongji");
            gongji += 0.5f;
            PlayerPrefs.SetFloat("gongji", gongji);
        }
        else if (dengjijuese == "dengJiJuese1")
        {
            PlayerPrefs.SetInt("yureSuDu", 1);
        }
        else if (dengjijuese == "dengJiJuese2")
        {
            PlayerPrefs.SetInt("shengMingHuiFu", 1);
        }

        
    }

    /// <summary>
    /// Lowers gongjiSudu by 0.025 and adds 50 to mpZong for dengJiJuese; dengJiJuese1 instead gains
    /// 100 on mpZong1.
    /// </summary>
    void DJ4()
    {
        if (dengjijuese == "dengJiJuese")
        {
            float gongjisudu = PlayerPrefs.GetFloat("gongjiSudu");
            gongjisudu -= 0.025f;
            PlayerPrefs.SetFloat("gongjiSudu", gongjisudu);
            float mpzong = PlayerPrefs.GetFloat("mpZong");
            mpzong += 50;
            PlayerPrefs.SetFloat("mpZong", mpzong);
        }
        else if(dengjijuese == "dengJiJuese1")
        {
            float mpzong = PlayerPrefs.GetFloat("mpZong1");
            mpzong += 100;
            PlayerPrefs.SetFloat("mpZong1", mpzong);
        }
        else if (dengjijuese == "dengJiJuese2")
        {
        }
    }

    /// <summary>
    /// Each of the three characters gains 1 on its own speed key.
    /// </summary>
    void DJ5()
    {
        if (dengjijuese == "dengJiJuese")
        {
            float speed = PlayerPrefs.GetFloat("speed");
            speed += 1;
            PlayerPrefs.SetFloat("speed", speed);
        }
        else if (dengjijuese == "dengJiJuese1")
        {
            float speed = PlayerPrefs.GetFloat("speed1");
            speed += 1;
            PlayerPrefs.SetFloat("speed1", speed);
        }
        else if (dengjijuese == "dengJiJuese2")
        {
            float speed = PlayerPrefs.GetFloat("speed2");
            speed += 1;
            PlayerPrefs.SetFloat("speed2", speed);
        }
    }

    /// <summary>
    /// Stores unlock flags as 1 for dengJiJuese and dengJiJuese1.
    /// </summary>
    void DJ6()
    {
        if (dengjijuese == "dengJiJuese")
        {
            PlayerPrefs.SetInt("shanXian", 1);
        }
        else if (dengjijuese == "dengJiJuese1")
        {
            PlayerPrefs.SetInt("GJjiguang", 1);
        }
        else if (dengjijuese == "dengJiJuese2")
        {
        }
    }

    /// <summary>
    /// Final bonus, combining earlier kinds: dengJiJuese gets +20 HP, +0.5 attack, -0.025
    /// gongjiSudu, +0.5 speed and two enhancement flags; dengJiJuese1 gets +30 HP, +100 energy,
    /// +0.5 speed and a flag; dengJiJuese2 gets +20 HP and +0.5 speed.
    /// </summary>
    void DJ7()
    {
        if (dengjijuese == "dengJiJuese")
        {
            float hpzong = PlayerPrefs.GetFloat("hpZong");
            hpzong += 20;
            PlayerPrefs.SetFloat("hpZong", hpzong);

            PlayerPrefs.SetInt("baoJiZengQiang", 1);

            float gongji = PlayerPrefs.GetFloat("gongji");
            gongji += 0.5f;
            PlayerPrefs.SetFloat("gongji", gongji);

            float gongjisudu = PlayerPrefs.GetFloat("gongjiSudu");
            gongjisudu -= 0.025f;
            PlayerPrefs.SetFloat("gongjiSudu", gongjisudu);

            float speed = PlayerPrefs.GetFloat("speed");
            speed += 0.5f;
            PlayerPrefs.SetFloat("speed", speed);

            PlayerPrefs.SetInt("shanXianZengQiang", 1);
        }
        else if (dengjijuese == "dengJiJuese1")
        {
            float hpzong = PlayerPrefs.GetFloat("hpZong1");
            hpzong += 30;
            PlayerPrefs.SetFloat("hpZong1", hpzong);
            float mpzong = PlayerPrefs.GetFloat("mpZong1");
            mpzong += 100;
            PlayerPrefs.SetFloat("mpZong1", mpzong);

            float speed = PlayerPrefs.GetFloat("speed1");
            speed += 0.5f;
            PlayerPrefs.SetFloat("speed1", speed);

            PlayerPrefs.SetInt("GJjiguangZQ", 1);
        }
        else if (dengjijuese == "dengJiJuese2")
        {
            float hpzong = PlayerPrefs.GetFloat("hpZong2");
            hpzong += 20;
            PlayerPrefs.SetFloat("hpZong2", hpzong);

           

            float speed = PlayerPrefs.GetFloat("speed2");
            speed += 0.5f;
            PlayerPrefs.SetFloat("speed2", speed);
        }
    }

    /// <summary>
    /// Target of the delayed Invoke in DJSG.
    /// </summary>
    void JinBiBZLK()
    {
        jinbiBZ.SetActive(false);
    }


    /// <summary>
    /// Reads every value straight from PlayerPrefs, so it shows a purchase only when called after
    /// the DJ writes; PlayerPrefs returns 0 for a key never written.
    /// </summary>
    void YeMianGX()
    {      
        dengjiText.text = "等级：" + PlayerPrefs.GetInt(dengjijuese);
        if (dengjijuese == "dengJiJuese")
        {
            gongjiText.text =  "攻击：" + PlayerPrefs.GetFloat("gongji");
            gongsuText.text = "攻速：" + PlayerPrefs.GetFloat("gongjiSudu");
            xueliangText.text = "血量：" + PlayerPrefs.GetFloat("hpZong");
            nengliangText.text = "能量：" + PlayerPrefs.GetFloat("mpZong");
            yisuText.text = "移速：" + PlayerPrefs.GetFloat("speed");
        }
        else if (dengjijuese == "dengJiJuese1")
        {
            gongjiText.text =  "攻击：" + PlayerPrefs.GetFloat("gongji1");
            gongsuText.text = "攻速：" + PlayerPrefs.GetFloat("gongjiSudu1");
            xueliangText.text = "血量：" + PlayerPrefs.GetFloat("hpZong1");
            nengliangText.text = "能量：" + PlayerPrefs.GetFloat("mpZong1");
            yisuText.text = "移速：" + PlayerPrefs.GetFloat("speed1");
        }
        else if (dengjijuese == "dengJiJuese2")
        {
            print(PlayerPrefs.GetInt("gongji2"));
            gongjiText.text =  "攻击：" + PlayerPrefs.GetFloat("gongji2");
            gongsuText.text = "攻速：" + PlayerPrefs.GetFloat("gongjiSudu2");
            xueliangText.text = "血量：" + PlayerPrefs.GetFloat("hpZong2");
            nengliangText.text = "能量：" + PlayerPrefs.GetFloat("mpZong2");
            yisuText.text = "移速：" + PlayerPrefs.GetFloat("speed2");
        }

        
    }
}
