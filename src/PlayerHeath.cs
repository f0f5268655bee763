/*
 * Runs the selected character's health, energy and on-attack effects, and keeps the HP and MP bars
 * and texts in step with them. Awake finds the scene objects and caches the attack script for the
 * character index saved in PlayerPrefs; Start loads that character's stats and upgrade flags. When
 * a shot is fired, GJDJ, GJDJ1 or GJDJ2 (one per character) spends energy, takes a bullet from the
 * pool and calls BOOLSX, which rolls each enabled bonus effect. Update fades the damage tint and
 * refills energy in steps once it runs out. TakeDemage and TakeHuiFu change health and both go
 * through HPZTGX to refresh the bar.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 玩家控制类
/// </summary>
//玩家受到伤害
public class PlayerHeath : MonoBehaviour
{
    public static PlayerHeath playerHeath;
    /// <summary>
    /// 血量属性
    /// </summary>
    [HideInInspector]public float hpXian = 100;
    /// <summary>
    /// Set once in Start to the starting health, so every fight begins full; all bar fill values
    /// are divided by it.
    /// </summary>
    [HideInInspector]public float HpMax;
    /// <summary>
    /// 能量属性
    /// </summary>
    [HideInInspector] public float mpXian = 100;
    [HideInInspector] public float MpMax;
    /// <summary>
    /// 显示属性
    /// </summary>
    [HideInInspector] public Text HPText;                        
    private Text HPZongText;                    
    private Slider HPSlider;
    [HideInInspector] public Text MPText;
    private Text MPZongText;
    [HideInInspector] public Slider MPSlider;
    /// <summary>
    /// 材料
    /// </summary>
    public Material[] materi;
    /// <summary>
    /// Random roll for the dodge-back in GJDJ, and the saved flag that turns that dodge on.
    /// </summary>
    private int shanxian;
    private int shanxianzengqiang01;
    /// <summary>
    /// Highest winning roll for that dodge: 1 normally, 2 when the enhancement is saved.
    /// </summary>
    [HideInInspector] public int shanxianGailv;
    private int shanxian01;
    private float x1;
    private float z1;
    /// <summary>
    /// Saved flags for the laser in SCJG and its enhanced chance.
    /// </summary>
    private int jiguang01;
    private int jiguangzengqiang01;
    [HideInInspector] public int jiguang;
    [HideInInspector] public int jiguangGailv;
    [HideInInspector] public int yuresudu01;
    /// <summary>
    /// Charge thresholds in seconds for GJDJ1, compared with the attack script's timer; the
    /// enhanced set is lower, so higher tiers come sooner.
    /// </summary>
    [HideInInspector] public float yuresudu0;
    [HideInInspector] public float yuresudu1;
    [HideInInspector] public float yuresudu2;
    private int suiji;
    public GameObject jiGuangJN;
    /// <summary>
    /// 游戏物体组件
    /// </summary>
    private SkinnedMeshRenderer render;
    [HideInInspector] public Animator anim;
    private PlayerMove playerMove;     
    private PlayerSkill playerSkill;   
    private PlayerGongji playerGongji; 
    private Player1Gongji player1Gongji;
    private Player2GongJi player2Gongji;
    private Transform ziDanKou;
    /// <summary>
    /// 材料
    /// </summary>
    public Material playerMater;  
    /// <summary>
    /// 计时器
    /// </summary>
    private float timer;
    /// <summary>
    /// Energy being refilled while mpXian is at 0 or below; it is copied into mpXian once it
    /// reaches MpMax.
    /// </summary>
    private float Mpls;
    /// <summary>
    /// 向其他脚本传值
    /// </summary>
    private JieSuanJieMian jieSuanJieMian;
    /// <summary>
    /// 能量恢复部分
    /// </summary>
    private bool boolMusic;
    private int jueseXuanze;

    [HideInInspector] public bool isDead;
    /// <summary>
    /// 血条图片
    /// </summary>
    private Image sliderImage;
    private GameObject bullet;
    /// <summary>
    /// 声音
    /// </summary>
    private AudioSource audioSou;
    private AudioSource gongjiXGAudioSou;
    [HideInInspector] public float GJ = 3;
    /// <summary>
    /// Energy spent per shot by GJDJ2; Awake lowers it to 1 at saved level 4 or higher.
    /// </summary>
    private int nengLiangJS2 = 2;
    /// <summary>
    /// Rate for the Lerp in Update; at 5 per second the red damage tint fades in a fraction of a
    /// second.
    /// </summary>
    private float smoothing = 5;

    //战术部分
    public GameObject jiasutexiao;
    /// <summary>
    /// Percent chances passed to BOOLSX, plus the size of each effect; a roll of 1 to 100 at or
    /// below the chance triggers it.
    /// </summary>
    [HideInInspector] public float SXjilv = 10;
    [HideInInspector] public float JGjilv = 10;
    [HideInInspector] public int GJjiGuangSH = 2;
    public GameObject zibaoZhiZhu;
    [HideInInspector] public float jiasuShuZhi = 2;
    [HideInInspector] public float ZiBaojilv = 10;
    [HideInInspector] public int GJZiBaoShangHai = 10;
    [HideInInspector] public float GJYCjilv = 5;
    [HideInInspector] public float HuiFujilv = 5;
    [HideInInspector] public int GJHuiFuSMZ = 5;
    [HideInInspector] public float SMxishu = 0.01f;
    //近战部分
    public GameObject jiGuangJC;
    public GameObject shanDianLian;
    [HideInInspector] public float GJSDLjilv = 10;
    [HideInInspector] public int GJSDLshanghai = 5;
    public GameObject XiShou;
    [HideInInspector] public float GJXiShoujilv = 10;
    [HideInInspector] public float GJXiShouShiJian = 1;
    public GameObject ZhenKai;
    [HideInInspector] public float GJZhenKaijilv = 5;
    public GameObject HuoQiu;
    [HideInInspector] public float GJHuoQiujilv = 10;
    [HideInInspector] public float GJHuoQiuShangHai = 0.5f;

    /// <summary>
    /// Shared roll reused by each effect in BOOLSX.
    /// </summary>
    private int a;
    /// <summary>
    /// Switches for each BOOLSX effect; an effect is skipped entirely while its switch is false.
    /// </summary>
    public bool boolShanX = true;
    public bool boolSCJG = true;
    public bool boolJiaSu = true;
    /// <summary>
    /// True while the speed boost may be applied; it is cleared when applied and set again by
    /// JiaSuZhenFH.
    /// </summary>
    private bool boolJiaSZX = true;
    public bool boolzibao = true;
    public bool boolGJYC = true;
    public bool boolGJHF = true;
    public bool boolSMZ = true;
    public bool boolShanDianLian = true;
    public bool boolXiShou = true;
    public bool boolZhenKai = true;
    public bool boolHuoQiu = true;
    /// <summary>
    /// Re-fire data for character 2, set in Awake from the saved level: the switch, the percent
    /// chance and the last roll.
    /// </summary>
    private bool boolzaiciGJJS2;
    private int zaiCiGJJS2;
    private int suijiZaiciGJJS2;

    private void Awake ()
    {
        sliderImage = GameObject.FindGameObjectWithTag("SliderImage").GetComponent<Image>();//找到SliderImage
        anim = GetComponent<Animator>();
        HPText = GameObject.Find("HPText").GetComponent<Text>();
        HPZongText = GameObject.Find("HPMaxText").GetComponent<Text>();
        HPSlider = GameObject.Find("HPSlider").GetComponent<Slider>();
        MPText = GameObject.Find("MPText").GetComponent<Text>();
        MPZongText = GameObject.Find("MPMaxText").GetComponent<Text>();
        MPSlider = GameObject.Find("MPSlider").GetComponent<Slider>();
        render = GameObject.Find("PlayerShenti").GetComponent<SkinnedMeshRenderer>();

        // The saved character index (0, 1 or 2) picks which attack script is cached; only that one
        // is non-null, so each GJDJ variant works only for its own character.
        jueseXuanze = PlayerPrefs.GetInt("jueSeXuanZe");

        if (jueseXuanze == 0)
        {
            playerGongji = GameObject.FindGameObjectWithTag("zidanKou").GetComponent<PlayerGongji>();//找到子弹口物体上的 PlayerGongji 脚本
        }
        if (jueseXuanze == 1)
        {
            player1Gongji = GameObject.FindGameObjectWithTag("zidanKou").GetComponent<Player1Gongji>();//找到子弹口物体上的 Player1Gongji 脚本
        }
        if (jueseXuanze == 2)
        {
            player2Gongji = GameObject.FindGameObjectWithTag("zidanKou").GetComponent<Player2GongJi>();//找到子弹口物体上的 Player2GongJi 脚本
            // Level upgrades stack: level 6 gives 1 energy per shot and a 10% re-fire chance, and
            // level 7 raises that chance to 15%.
            int linshidengji2 = PlayerPrefs.GetInt("dengJiJuese2");
            if (linshidengji2>=4)
            {
                nengLiangJS2 = 1;//等级不低于4时每次消耗能量变为1
            }
            if (linshidengji2>=6)
            {
                boolzaiciGJJS2 = true;//等级不低于6时可以再次发射
            }
            if (linshidengji2 >= 7)
            {
                zaiCiGJJS2 = 15;//等级不低于7时再次发射概率变为15
            }
            else
            {
                zaiCiGJJS2 = 10;
            }
        }

        // The muzzle transform; every bullet and effect from the pools is placed at its position
        // and rotation.
        ziDanKou = GameObject.FindGameObjectWithTag("zidanKou").transform;
        jieSuanJieMian = GameObject.FindGameObjectWithTag("UICamera").GetComponent<JieSuanJieMian>();
        audioSou = this.gameObject.GetComponent<AudioSource>();
        // Sound played whenever any BOOLSX effect triggers.
        gongjiXGAudioSou = GameObject.FindGameObjectWithTag("jiancediren").GetComponent<AudioSource>();
    }
    private void Start ()
    {
        if (PlayerPrefs.GetInt("jueSeXuanZe") == 0)
        {
            // Stats come from per-character keys; PlayerPrefs.GetFloat returns 0 for a key that
            // was never saved.
            GJ = PlayerPrefs.GetFloat("gongji");
            hpXian = PlayerPrefs.GetFloat("hpZong");
            mpXian = PlayerPrefs.GetFloat("mpZong");
        }
        if (PlayerPrefs.GetInt("jueSeXuanZe") == 1)
        {
            GJ = PlayerPrefs.GetFloat("gongji1");
            hpXian = PlayerPrefs.GetFloat("hpZong1");
            mpXian = PlayerPrefs.GetFloat("mpZong1");
        }
        if (PlayerPrefs.GetInt("jueSeXuanZe") == 2)
        {
            GJ = PlayerPrefs.GetFloat("gongji2");
            hpXian = PlayerPrefs.GetFloat("hpZong2");
            mpXian = PlayerPrefs.GetFloat("mpZong2");
        }

        // The loaded values become both the current and the maximum, and the texts show them as
        // current followed by a slash and the maximum.
        HpMax = hpXian;//初始的血量为最大的血量
        HPText.text = "" + hpXian;//前面的血量
        HPZongText.text = "/" + HpMax;//最大的血量
        MpMax = mpXian;//初始的能量为最大的能量
        MPText.text = "" + mpXian;//前面的能量
        MPZongText.text = "/" + MpMax;//最大的能量

        shanxianzengqiang01 = PlayerPrefs.GetInt("shanXianZengQiang");
        shanxian01 = PlayerPrefs.GetInt("shanXian");
        jiguang01 = PlayerPrefs.GetInt("GJjiguang");
        jiguangzengqiang01 = PlayerPrefs.GetInt("GJjiguangZQ");
        yuresudu01 = PlayerPrefs.GetInt("yureSuDu");
        // A saved value of 1 turns on each upgrade; anything else keeps the base setting.
        if (shanxianzengqiang01 == 1)//判断是否要对闪避进行增强
        {
            shanxianGailv = 2;
        }
        else
        {
            shanxianGailv = 1;
        }
        // Enhanced thresholds shorten tiers 1 and 2 from 0.7 and 1.0 seconds to 0.6 and 0.8; tier
        // 0 stays at 0.5.
        if (yuresudu01 == 1)//判断是否要对射速进行增强
        {
            yuresudu0 = 0.5f;
            yuresudu1 = 0.6f;
            yuresudu2 = 0.8f;
        }
        else
        {
            yuresudu0 = 0.5f;
            yuresudu1 = 0.7f;
            yuresudu2 = 1.0f;
        }
    }

    //显示变色
    void Update ()
    {
        // Moves the body colour a little toward the base material colour each frame, so the red
        // set in TakeDemage fades back.
        render.material.color = Color.Lerp(render.material.color, playerMater.color, smoothing * Time.deltaTime);

        // While energy is at 0 or below, no shots are allowed to drain it further; the sound and
        // the notice play once per empty spell because boolMusic is set.
        if (mpXian <= 0)
        {
            if (!boolMusic)
            {
                ChangJingMusicQiTa.changJingMusicQiTa.HuiFuNengLiang0();
                ZTGXText.zTGXText.ZTGXXS("正在切换子弹", 1);
                boolMusic = true;
            }
            // Every 0.5 seconds a quarter of MpMax is added to Mpls. With MpMax 100 it shows 25,
            // 50, 75 and 100 after 2 seconds, and at the next step mpXian is set to 100.
            timer += Time.deltaTime;
            if (timer >= 0.5f)
            {
                if (Mpls != MpMax)
                {
                    Mpls += MpMax * 0.25f;
                    MPSlider.value = Mpls / MpMax;
                    MPText.text = "" + Mpls;
                    timer -= 0.5f;
                }
                else
                {
                    // Refill finished: energy becomes full, Mpls resets for the next empty spell
                    // and the notice can play again.
                    mpXian = Mpls;
                    MPSlider.value = mpXian / MpMax;
                    MPText.text = "" + mpXian;
                    Mpls = 0;
                    boolMusic = false;
                }
            }
        }
    }

    /// <summary>
    /// 死亡的时候条用
    /// </summary>
    void Dead ()
    {
        anim.SetBool("Dead", true);//进入死亡动画
        // Runs only once, because TakeDemage sets isDead right after this call.
        jieSuanJieMian.PlayerSiWangChuLi();//通知结算界面玩家死亡
    }

    //玩家受伤时调用此函数（血量减少）
    public void TakeDemage ( float demage )
    {
        // After death health is held at exactly 0, so this exit only applies if health was set
        // below 0 by other code.
        if (hpXian < 0)
        {
            return;
        }
        // Damage only lands while health is above 0; the body is tinted red for Update to fade.
        if (hpXian > 0)
        {
            hpXian -= demage;
            render.material.color = Color.red;//将身体上的颜色改变成红色
        }
        // An overkill hit is clamped: 5 health taking 8 damage gives -3, then 0, and Dead runs
        // once.
        if (hpXian <= 0)
        {
            hpXian = 0;
            if (!isDead)
            {
                Dead();
                isDead = true;
            }
        }
        // Passing true skips the cap at HpMax, which only healing needs.
        HPZTGX(true);
        // The hurt sound plays only for hits of 2 or more, so small hits stay silent.
        if (demage >= 2)
        {
            audioSou.Play();
        }
        // The bar turns red at 30 health or less; TakeHuiFu turns it green again once health is
        // above 30.
        if (hpXian <= 30)
        {
            sliderImage.color = Color.red;
        }
    }
    //玩家打血时调用此函数（生命值增加，但不得超过現有生命值上限）
    public void TakeHuiFu (float xueLiang)
    {
        // Healing is not capped here; HPZTGX(false) caps it after the add.
        hpXian += xueLiang;
        HPZTGX(false);
        ChangJingMusicQiTa.changJingMusicQiTa.HuiFuXueLiang();
        if (hpXian > 30)
        {
            sliderImage.color = Color.green;
        }
    }
    //更新玩家UI信息
    public void HPZTGX (bool linShiXueLiang)
    {
        //显示血量和总血量
        HPText.text = "" + hpXian;
        // When healing, health above the maximum is cut back and the text is written again. For
        // example, 95 health plus 10 with a maximum of 100 first shows 105 and then 100.
        if (linShiXueLiang != true)
        {
            if (hpXian>HpMax)
            {
                hpXian = HpMax;
                HPText.text = "" + hpXian;
            }
        }

        // Fill is the fraction of the maximum, from 0 to 1.
        HPSlider.value = hpXian/HpMax;
    }

    /// <summary>
    /// 公共攻击（战士、射手）：控制子弹的发射，避免子弹在射速设定后才闪现
    /// </summary>
    public void GJDJ ()
    {
        // Each shot costs 3 energy, and the bar and text are updated right away.
        mpXian -= 3;
        MPSlider.value = mpXian / MpMax;
        MPText.text = "" + mpXian;

        // The pool may return null when it has no free bullet; then no bullet appears, but the
        // effects and the sound below still run.
        bullet = BulletsPool.bulletsPoolInstance.GetPooledObject(); //获取子弹
        if (bullet != null)
        {
            bullet.SetActive(true);
            bullet.transform.position = ziDanKou.position;
            bullet.transform.rotation = ziDanKou.rotation;
        }
        // Base chances are used unchanged for this character.
        BOOLSX(SXjilv, JGjilv, ZiBaojilv, GJYCjilv, HuiFujilv, GJSDLjilv, GJXiShoujilv, GJZhenKaijilv, GJHuoQiujilv);
        if (shanxian01 == 1)
        {
            // Random.Range with ints excludes the top value, so this rolls 0 to 9. A roll up to 1
            // gives a 20% chance and up to 2 gives 30%; the player is then moved 6 units backward
            // in local space.
            shanxian = Random.Range(0, 10);  //0到9的随机数（随机获取10以内的整数）
            if (shanxian <= shanxianGailv) //判断随机数是否在0到概率以内
            {
                transform.Translate(Vector3.back * 6);
            }
        }
        // Resets the attack script's timers so the next shot waits again, then plays the shot
        // sound.
        playerGongji.suDuTimer = 0;
        playerGongji.audioSource.Play();
    }
    /// <summary>
    /// 公共攻击（法师）：控制子弹的发射，避免子弹在射速设定后才闪现
    /// </summary>
    public void GJDJ1()
    {
        // Longer charge gives a stronger tier, checked from the highest threshold down. With
        // enhanced thresholds a timer of 0.65 passes 0.6 but not 0.8, so it takes the second tier:
        // material 2, laser chance 25 or 20, bonuses of 10 and a cost of 10.
        if (player1Gongji.timer > yuresudu2)
        {
            bullet = BulletsPool.bulletsPoolInstance.GetPooledObject(); //获取子弹
            if (bullet != null)
            {
                bullet.SetActive(true);
                bullet.transform.position = ziDanKou.position;
                bullet.transform.rotation = ziDanKou.rotation;
            }
            bullet = BulletsPool.bulletsPoolInstance.GetPooledObjectTeXiao(); //获取子弹
            if (bullet != null)
            {
                // The trail material index rises with the tier from 0 to 3, so materi needs at
                // least four entries.
                bullet.GetComponent<LineRenderer>().material = materi[3];
                bullet.SetActive(true);
                bullet.transform.position = ziDanKou.position;
                bullet.transform.rotation = ziDanKou.rotation;
            }
            // The laser chances grow with the tier: 35/30 here, then 25/20, 20/15 and 15/10.
            SCJG(35, 30);
            BOOLSX(SXjilv + 20, JGjilv + 20, ZiBaojilv + 20, GJYCjilv + 10, HuiFujilv + 10, GJSDLjilv + 20, GJXiShoujilv + 20, GJZhenKaijilv + 20, GJHuoQiujilv + 20);
            // The top two tiers cost 10 energy, the third 5 and the lowest 1.
            mpXian -= 10;
            player1Gongji.timer = 0;
        }
        else
            if (player1Gongji.timer > yuresudu1)
        {
            bullet = BulletsPool.bulletsPoolInstance.GetPooledObject(); //获取子弹
            if (bullet != null)
            {
                bullet.SetActive(true);
                bullet.transform.position = ziDanKou.position;
                bullet.transform.rotation = ziDanKou.rotation;
            }
            bullet = BulletsPool.bulletsPoolInstance.GetPooledObjectTeXiao(); //获取子弹
            if (bullet != null)
            {
                bullet.GetComponent<LineRenderer>().material = materi[2];
                bullet.SetActive(true);
                bullet.transform.position = ziDanKou.position;
                bullet.transform.rotation = ziDanKou.rotation;
            }
            SCJG(25, 20);
            BOOLSX(SXjilv + 10, JGjilv + 10, ZiBaojilv + 10, GJYCjilv + 5, HuiFujilv + 5, GJSDLjilv + 10, GJXiShoujilv + 10, GJZhenKaijilv + 10, GJHuoQiujilv + 10);
            mpXian -= 10;
            player1Gongji.timer = 0;
        }
        else
            if (player1Gongji.timer > yuresudu0)
        {
            bullet = BulletsPool.bulletsPoolInstance.GetPooledObject(); //获取子弹
            if (bullet != null)
            {
                bullet.SetActive(true);
                bullet.transform.position = ziDanKou.position;
                bullet.transform.rotation = ziDanKou.rotation;
            }
            bullet = BulletsPool.bulletsPoolInstance.GetPooledObjectTeXiao(); //获取子弹
            if (bullet != null)
            {
                bullet.GetComponent<LineRenderer>().material = materi[1];
                bullet.SetActive(true);
                bullet.transform.position = ziDanKou.position;
                bullet.transform.rotation = ziDanKou.rotation;
            }
            SCJG(20, 15);
            BOOLSX(SXjilv + 5, JGjilv + 5, ZiBaojilv + 5, GJYCjilv + 5, HuiFujilv + 5, GJSDLjilv + 5, GJXiShoujilv + 5, GJZhenKaijilv + 5, GJHuoQiujilv + 5);
            mpXian -= 5;
            player1Gongji.timer = 0;
        }
        else
            if (player1Gongji.timer <= yuresudu0)
        {
            // This condition holds whenever the earlier ones fail, so the lowest tier catches any
            // shot with little or no charge.
            bullet = BulletsPool.bulletsPoolInstance.GetPooledObject(); //获取子弹
            if (bullet != null)
            {
                bullet.SetActive(true);
                bullet.transform.position = ziDanKou.position;
                bullet.transform.rotation = ziDanKou.rotation;
            }
            bullet = BulletsPool.bulletsPoolInstance.GetPooledObjectTeXiao(); //获取子弹
            if (bullet != null)
            {
                bullet.GetComponent<LineRenderer>().material = materi[0];
                bullet.SetActive(true);
                bullet.transform.position = ziDanKou.position;
                bullet.transform.rotation = ziDanKou.rotation;
            }
            SCJG(15, 10);
            BOOLSX(SXjilv, JGjilv, ZiBaojilv, GJYCjilv, HuiFujilv, GJSDLjilv, GJXiShoujilv, GJZhenKaijilv, GJHuoQiujilv);
            mpXian -= 1;
            player1Gongji.timer = 0;
        }
        // The bars are updated once after whichever tier fired, since each tier changes mpXian
        // differently.
        player1Gongji.suDuTimer = 0;
        MPSlider.value = mpXian / MpMax;
        MPText.text = "" + mpXian;
    }
    /// <summary>
    /// 公共攻击（刺客）：控制子弹的发射，避免子弹在射速设定后才闪现
    /// </summary>
    public void GJDJ2()
    {
        // Costs 2 energy, or 1 from level 4, and updates the bar before firing.
        mpXian -= nengLiangJS2;
        MPSlider.value = mpXian / MpMax;
        MPText.text = "" + mpXian;

        bullet = BulletsPool.bulletsPoolInstance.GetPooledObject(); //获取子弹
        if (bullet != null)
        {
            bullet.SetActive(true);
            bullet.transform.position = ziDanKou.position;
            bullet.transform.rotation = ziDanKou.rotation;
        }

        if (boolzaiciGJJS2)
        {
            //攻击时再次发射概率
            suijiZaiciGJJS2 = Random.Range(1, 101);  //1到100的随机数（随机获取100以内的整数）

            // The roll is 1 to 100, so a chance of 10 or 15 is that percent. A win calls this
            // method again, which spends energy, fires and rolls once more before the rest of this
            // call runs.
            if (suijiZaiciGJJS2 <= zaiCiGJJS2) //判断随机数是与概率的对比
            {
                GJDJ2();
                ZTGXText.zTGXText.ZTGXXS("再次攻击", 0.4f);
            }
        }

        // This character gets slightly lower chances than the base ones, 1 or 2 points less for
        // each effect.
        BOOLSX(SXjilv - 2, JGjilv - 2, ZiBaojilv - 2, GJYCjilv - 1, HuiFujilv - 1, GJSDLjilv - 1, GJXiShoujilv - 2, GJZhenKaijilv - 2, GJHuoQiujilv - 2);
        player2Gongji.timer = 0;
        player2Gongji.audiosou.Play();
    }

    /// <summary>
    /// 控制激光的发射
    /// </summary>
    /// <param name="a">增强后的激光概率</param>
    /// <param name="b">未增强的激光概率</param>
    void SCJG ( int a, int b )
    {
        // Only runs if the laser upgrade is saved; the enhanced flag picks chance a over b, both
        // as percents rolled from 1 to 100.
        if (jiguang01 == 1)
        {
            if (jiguangzengqiang01 == 1)
            {
                jiguangGailv = a;
                suiji = Random.Range(1, 101);  //1到100的随机数（随机获取100以内的整数）
                if (suiji <= jiguangGailv) //判断随机数是否在1到a以内
                {
                    // The laser comes from a pool and is placed at the player; it is not activated
                    // here.
                    jiGuangJN = ChuShiPlayer1.chuShiPlayer1.GetPlayer1JG(); //获取激光
                    if (jiGuangJN != null)
                    {
                        jiGuangJN.transform.position = this.gameObject.transform.position;
                    }
                }
            }
            else
            {
                jiguangGailv = b;
                suiji = Random.Range(1, 101);  //1到100的随机数（随机获取100以内的整数）
                if (suiji <= jiguangGailv) //判断随机数是否在1到b以内
                {
                    jiGuangJN = ChuShiPlayer1.chuShiPlayer1.GetPlayer1JG(); //获取激光
                    if (jiGuangJN != null)
                    {
                        jiGuangJN.transform.position = this.gameObject.transform.position;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 公共攻击具体概率
    /// </summary>
    /// <param name="A">闪现的概率</param>
    /// <param name="B">激光的概率</param>
    /// <param name="C">自爆的概率</param>
    /// <param name="D">再次攻击的概率</param>
    /// <param name="E">回复生命值的概率</param>
    /// <param name="F">闪电链的概率</param>
    /// <param name="G">吸收的概率</param>
    /// <param name="H">震开的概率</param>
    /// <param name="I">火球的概率</param>
    void BOOLSX(float A, float B, float C, float D, float E, float F, float G, float H, float I)
    {
        // Each enabled effect rolls on its own, so one shot can trigger several. A chance of 100
        // or more always fires and 0 or less never does.
        if (boolShanX)
        {
            //攻击时闪现概率
            a = Random.Range(1, 101);  //1到100的随机数（随机获取100以内的整数）
            if (a <= A) //判断随机数是闪现概率小于100的对比
            {
                gongjiXGAudioSou.Play();
                // Backward dodge of 4 units in local space, shorter than the 6-unit dodge in GJDJ.
                this.gameObject.transform.Translate(Vector3.back * 4);
            }
        }
        if (boolSCJG)
        {
            //攻击时激光概率
            a = Random.Range(1, 101);  //1到100的随机数（随机获取100以内的整数）
            if (a <= B) //判断随机数是激光概率小于100的对比
            {
                gongjiXGAudioSou.Play();
                jiGuangJC = ChuShiJiaCheng.chushiJiaCheng.GetPooledObjectJiGuang();
                if (jiGuangJC != null)
                {
                    jiGuangJC.SetActive(true);
                    jiGuangJC.transform.position = new Vector3(this.gameObject.transform.position.x,
                        this.gameObject.transform.position.y + 3, this.gameObject.transform.position.z);
                }
            }
        }
        // The speed boost does not roll; it is applied on any attack while boolJiaSZX is true.
        if (boolJiaSu)//加速
        {
            if (boolJiaSZX)
            {
                // Adds jiasuShuZhi to PlayerMove's speed for 3 seconds; JiaSuFH removes it and
                // then waits 2 more seconds, so a new boost can start at the earliest 5 seconds
                // after the last.
                this.gameObject.GetComponent<PlayerMove>().speed += jiasuShuZhi;
                Invoke("JiaSuFH", 3f);
                ZTGXText.zTGXText.ZTGXXS("速度增加" + jiasuShuZhi, 1);
                boolJiaSZX = false;
            }
        }
        if (boolzibao)
        {
            //攻击时自爆概率
            a = Random.Range(1, 101);  //1到100的随机数（随机获取100以内的整数）
            if (a <= C) //判断随机数是自爆概率小于100的对比
            {
                gongjiXGAudioSou.Play();
                zibaoZhiZhu = ChuShiJiaCheng.chushiJiaCheng.GetPooledObjectZiBao();
                if (zibaoZhiZhu != null)
                {
                    zibaoZhiZhu.SetActive(true);
                    zibaoZhiZhu.transform.position = this.gameObject.transform.position;
                }
            }
        }
        if (boolGJYC)
        {
            //攻击时再次发射概率
            a = Random.Range(1, 101);  //1到100的随机数（随机获取100以内的整数）

            // A win fires another full attack for the current character, which runs BOOLSX again
            // with its own rolls.
            if (a <= D) //判断随机数是与概率的对比
            {
                gongjiXGAudioSou.Play();
                if (PlayerPrefs.GetInt("jueSeXuanZe") == 0)
                {
                    GJDJ();
                }
                if (PlayerPrefs.GetInt("jueSeXuanZe") == 1)
                {
                    GJDJ1();
                }
                if (PlayerPrefs.GetInt("jueSeXuanZe") == 2)
                {
                    GJDJ2();
                }
                ZTGXText.zTGXText.ZTGXXS("再次攻击", 0.4f);
            }
        }
        if (boolGJHF)
        {
            //攻击时生命回复概率
            a = Random.Range(1, 101);  //1到100的随机数（随机获取100以内的整数）

            // Heals through TakeHuiFu, so the amount is capped at HpMax and the bar colour
            // updates.
            if (a <= E) //判断随机数是与概率的对比
            {
                gongjiXGAudioSou.Play();
                TakeHuiFu(GJHuiFuSMZ);
                ZTGXText.zTGXText.ZTGXXS("+" + GJHuiFuSMZ, 0.8f);
            }
        }
        if (boolShanDianLian)
        {
            //攻击时闪电链概率
            a = Random.Range(1, 101);  //1到100的随机数（随机获取100以内的整数）
            if (a <= F) //判断随机数是闪电链概率小于100的对比
            {
                gongjiXGAudioSou.Play();
                shanDianLian = ChuShiJiaCheng2.chushiJiaCheng2.GetPooledObjectShanDianLian();
                if (shanDianLian != null)
                {
                    shanDianLian.SetActive(true);
                }
            }
        }
        if (boolXiShou)
        {
            //攻击时吸收概率
            a = Random.Range(1, 101);  //1到100的随机数（随机获取100以内的整数）
            if (a <= G) //判断随机数是吸收概率小于100的对比
            {
                gongjiXGAudioSou.Play();
                XiShou = ChuShiJiaCheng2.chushiJiaCheng2.GetPooledObjectXiShou();
                if (XiShou != null)
                {
                    XiShou.SetActive(true);//显示能量吸收
                    // Without enemies the absorb effect is still activated, but it stays wherever
                    // the pool left it.
                    if (jiancediren.jiancedirenJiaoBen.enemys.Count > 0)//当随机到吸收时才能找到离玩家最近的怪物，如果当场景中没有怪的时候则不能找到，因为在随机时没有怪。
                    {
                        XiShou.transform.position = jiancediren.jiancedirenJiaoBen.enemys[0].transform.position;//让它显示在离玩家最近的怪物位置
                    }                    
                }
            }
        }
        if (boolZhenKai)
        {
            //攻击时震开概率
            a = Random.Range(1, 101);  //1到100的随机数（随机获取100以内的整数）
            if (a <= H) //判断随机数是震开概率小于100的对比
            {
                gongjiXGAudioSou.Play();
                ZhenKai = ChuShiJiaCheng3.chushiJiaCheng3.GetPooledObjectZhenKai();
                if (ZhenKai != null)
                {
                    ZhenKai.SetActive(true);
                    ZhenKai.transform.position = this.gameObject.transform.position;
                }
            }
        }
        if (boolHuoQiu)
        {
            //攻击时火球概率
            a = Random.Range(1, 101);  //1到100的随机数（随机获取100以内的整数）
            if (a <= I) //判断随机数是火球概率小于100的对比
            {
                gongjiXGAudioSou.Play();
                HuoQiu = ChuShiJiaCheng3.chushiJiaCheng3.GetPooledObjectHuoQiu();
                if (HuoQiu != null)
                {
                    HuoQiu.SetActive(true);//显示火球
                    if (jiancediren.jiancedirenJiaoBen.enemys.Count > 0)//当随机到火球时才能找到离玩家最近的怪物，如果当场景中没有怪的时候则不能找到，因为在随机时没有怪。
                    {
                        HuoQiu.transform.position = jiancediren.jiancedirenJiaoBen.enemys[0].transform.position;//让它显示在离玩家最近的怪物位置
                    }
                }
            }
        }
    }

    //速度增加3秒后恢复
    private void JiaSuFH()
    {
        // Subtracts the same amount that was added, so other changes to speed made meanwhile are
        // kept.
        this.gameObject.GetComponent<PlayerMove>().speed -= jiasuShuZhi;
        Invoke("JiaSuZhenFH", 2f);
    }
    private void JiaSuZhenFH()
    {
        // Allows the next boost to be applied.
        boolJiaSZX = true;
    }
}
