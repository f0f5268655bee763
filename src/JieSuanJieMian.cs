/*
 * Tracks one run's gold and kills, offers one revive when the player dies, and on the final death
 * shows the result panel and adds the run to totals kept in PlayerPrefs. Enemies report through
 * the static instance via EnemySiWangChuLi and JBZJ. While a revive remains, PlayerSiWangChuLi
 * pauses time and shows the revive panel; otherwise JieSuanZJ settles, as it also does after
 * FuHuoFou declines. FuHuoShi spends the revive for VIP players or for 50 stored gold. Scene
 * references are looked up 1.5 seconds after Awake, in ZhiXing.
 */
using UnityEngine;
using UnityEngine.UI;

public class JieSuanJieMian : MonoBehaviour
{
    /// <summary>
    /// Set in Awake so other scripts can report kills and deaths without holding a reference; each
    /// Awake overwrites it, so the last instance to wake is the one reached.
    /// </summary>
    public static JieSuanJieMian jiemianjiesuan;

    /// <summary>
    /// Per-run counters start at zero on scene load and are raised only by the reporting methods
    /// and JieSuanZJ; the yuan fields below hold stored totals that are re-read just before each
    /// update.
    /// </summary>
    int danjujinbi = 0;
    int zuihoushouyi = 0;
    int danjujishaXiaoGuai = 0;
    int danjuBOSS = 0;

    int danjuJingyan = 0;

    int yuanJinBi = 0;
    int yuanXiaoGuai = 0;
    int yuanBOSS = 0;
    int yuanJingyan = 0;

    /// <summary>
    /// Reward multiplier loaded from the jiaCheng key in Start and applied to the run's gold at
    /// settlement.
    /// </summary>
    [HideInInspector]
    public float jiacheng;
    public GameObject jiesuanjiemian;
    PlayerHeath playerHeath;

    public Text jiaChengText;

    DiRenShengCheng direnshengcheng;
    public Text shouYiShuJu;
    public Text zuiHouShouYiText;

    AudioSource audiosou;

    public GameObject FuHuo;

    /// <summary>
    /// Revives left in this run; FuHuoShi lowers it, so the next death goes straight to settlement.
    /// </summary>
    int chongshengcishu = 1;

    public GameObject YuEBuZu;

    int suijiJinBI;


    void Awake()
    {
        jiemianjiesuan = this;
        // The lookups run 1.5 seconds later, so playerHeath, direnshengcheng and audiosou stay
        // null until then, and the settlement and revive methods rely on them.
        Invoke("ZhiXing", 1.5f);
    }

    void ZhiXing()
    {
        playerHeath = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHeath>();
        direnshengcheng = GameObject.FindGameObjectWithTag("DiRenShengCheng").GetComponent<DiRenShengCheng>();
        audiosou = GetComponent<AudioSource>();
    }

    void Start()
    {
        jiacheng = PlayerPrefs.GetFloat("jiaCheng");
        jiaChengText.text = "" + jiacheng;

        yuanJinBi = PlayerPrefs.GetInt("jinBiZong");
        yuanXiaoGuai = PlayerPrefs.GetInt("jiShaXiaoGuai");
        yuanBOSS = PlayerPrefs.GetInt("jiShaBOSS");
        yuanJingyan = PlayerPrefs.GetInt("jingyan");
    }

    public void PlayerSiWangChuLi()
    {
        if (chongshengcishu > 0)
        {
            // Freezes the game while the revive panel waits for FuHuoShi or FuHuoFou.
            Time.timeScale = 0;
            FuHuo.SetActive(true);
        }
        else
        {
            JieSuanZJ();
        }
    }



    public void JieSuanZJ()
    {
        jiesuanjiemian.SetActive(true);
        jiaChengText.text = "" + jiacheng;

        // Bonus gold by difficulty, with Random.Range's upper bound excluded: 1 gives 0-29, 2-3
        // give 50-79, 4-6 give 90-99, 7 and up give 100-149, and 0 or below gives 1.
        if (direnshengcheng.nandu < 2 && direnshengcheng.nandu > 0)
        {
            suijiJinBI = Random.Range(0, 30);
        }
        else if (direnshengcheng.nandu < 4 && direnshengcheng.nandu > 0)
        {
            suijiJinBI = Random.Range(50, 80);
        }
        else if (direnshengcheng.nandu < 7 && direnshengcheng.nandu > 0)
        {
            suijiJinBI = Random.Range(90, 100);
        }
        else if (direnshengcheng.nandu >= 7 && direnshengcheng.nandu > 0)
        {
            suijiJinBI = Random.Range(100, 150);
        }
        else
        {
            suijiJinBI = 1;
        }

        // Example: difficulty 3 with a random 60 adds 3*45+60 = 195 to the run's gold.
        danjujinbi += direnshengcheng.nandu * 45 + suijiJinBI;
        shouYiShuJu.text = "" + danjujinbi;


        // The cast truncates: 195 gold at a multiplier of 1.5 gives 292.
        zuihoushouyi = (int)(danjujinbi * jiacheng);
        zuiHouShouYiText.text = "" + zuihoushouyi;

        // Re-read rather than reusing the value from Start, because a paid revive in FuHuoShi may
        // have lowered the stored total since then.
        yuanJinBi = PlayerPrefs.GetInt("jinBiZong");
        yuanJinBi += zuihoushouyi;
        PlayerPrefs.SetInt("jinBiZong", yuanJinBi);


       
        // The key holds the highest difficulty reached in one run.
        if(direnshengcheng.nandu > PlayerPrefs.GetInt("jiXianNanDu"))
        {
            PlayerPrefs.SetInt("jiXianNanDu", direnshengcheng.nandu);
        }

        yuanBOSS = PlayerPrefs.GetInt("jiShaBOSS");
        yuanBOSS += danjuBOSS;
        PlayerPrefs.SetInt("jiShaBOSS", yuanBOSS);

        yuanXiaoGuai = PlayerPrefs.GetInt("jiShaXiaoGuai");
        yuanXiaoGuai += danjujishaXiaoGuai;
        PlayerPrefs.SetInt("jiShaXiaoGuai", yuanXiaoGuai);

        // Stays paused until Scene0 restores the time scale before reloading.
        Time.timeScale = 0;

        ChangJingMusic.changJingMusic.Stopaudio();
        audiosou.Play();
    }

    public void FuHuoShi()
    {
        yuanJinBi = PlayerPrefs.GetInt("jinBiZong");
        // A VIP flag of 1 revives for free; otherwise 50 stored gold is charged, and with less
        // than that the shortfall panel shows while the revive panel stays open.
        if (PlayerPrefs.GetInt("VIP") == 1)
        {
            playerHeath.isDead = false;
            playerHeath.anim.SetBool("Dead", false);
            chongshengcishu--;
            Time.timeScale = 1;
            GameObject zhenKai = ChuShiJiaCheng3.chushiJiaCheng3.GetPooledObjectZhenKai();
            if (zhenKai != null)
            {
                zhenKai.SetActive(true);
                zhenKai.transform.position = playerHeath.transform.position;
            }

            // Heals by the full maximum, after the pooled effect has been placed at the player.
            playerHeath.TakeHuiFu(playerHeath.HpMax);
            FuHuo.SetActive(false);
        }
        else if(yuanJinBi >= 50)
        {
            playerHeath.isDead = false;
            playerHeath.anim.SetBool("Dead", false);
            chongshengcishu--;
            Time.timeScale = 1;
            yuanJinBi -= 50;
            PlayerPrefs.SetInt("jinBiZong", yuanJinBi);
            GameObject zhenKai = ChuShiJiaCheng3.chushiJiaCheng3.GetPooledObjectZhenKai();
            if (zhenKai != null)
            {
                zhenKai.SetActive(true);
                zhenKai.transform.position = playerHeath.transform.position;
            }

            playerHeath.TakeHuiFu(playerHeath.HpMax);
            FuHuo.SetActive(false);
        }
        else
        {
            YuEBuZu.SetActive(true);
        }
    }

    public void FuHuoFou()
    {
        FuHuo.SetActive(false);
        JieSuanZJ();
    }


    /// <summary>
    /// Kill reports add to this run only; nothing is saved until JieSuanZJ.
    /// </summary>
    public void EnemySiWangChuLi(int EnemyJinBi, int XiaoGuai, int BOSS)
    {
        danjujinbi += EnemyJinBi;
        danjujishaXiaoGuai += XiaoGuai;
        danjuBOSS += BOSS;
    }

    public void JBZJ(int Jinbi)
    {
        danjujinbi += Jinbi;
    }

     public void Scene0()
    {
        // Restored first because settlement and the revive panel leave time frozen.
        Time.timeScale = 1;
        Application.LoadLevel(0);
    }
}
