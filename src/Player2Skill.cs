/*
 * Second character's active skill and health regeneration. Awake reads character and skill levels
 * from saved preferences and fixes the heal amounts and skill duration. Update runs a 20-second
 * cooldown that drives the button text and fill, heals while the skill is active, and adds passive
 * regeneration. JN starts the skill by converting health into attack, and JNFH, scheduled after
 * the duration, undoes the buffs.
 */
using UnityEngine;

public class Player2Skill : MonoBehaviour {
    private Vector3 vect;
    private float jianShaoHP;
    public GameObject tankai;
    public GameObject nuHuo;
    private GameObject jineng1;
    private UnityEngine.UI.Text jineng1zhudongText;
    private UnityEngine.UI.Image jinengbeijing;
    private PlayerHeath playerHeath;
    private float timerzhudong;
    private float jineng1zhudonglengque = 20;
    private Vector3 localscale;
    private bool boolJNKQ;
    public bool boolJN;
    private float timer;
    private float chixu;
    private float gj;
    private int juesedengji;
    private float huifuXueLiang;
    private float timerXueLiang;
    private int JNDengJi;
    private int HFXueLiangJN;

    private void Awake()
    {
        // The button fill and text are found by scene object names, so renaming those objects
        // breaks this lookup.
        jineng1zhudongText = GameObject.Find("技能1主动技能冷却时间Text").GetComponent<UnityEngine.UI.Text>();
        jineng1 = GameObject.Find("技能1Button");
        jinengbeijing = jineng1.transform.GetComponent<UnityEngine.UI.Image>();
        playerHeath = GetComponent<PlayerHeath>();
        juesedengji = PlayerPrefs.GetInt("dengJiJuese2");
        JNDengJi = PlayerPrefs.GetInt("jiNengDengjiJueSe2");

        // Passive regeneration is 0.5 health per second up to level 6 and 1 above that. It only
        // runs from level 3 (see Update).
        if (juesedengji <= 6)
        {
            huifuXueLiang = 0.5f;
        }
        else
        {
            huifuXueLiang = 1f;
        }
        // This is the heal per half-second while the skill is active: 4 below skill level 3, 5 for
        // levels 3 to 6, and 6 from level 7.
        if (JNDengJi < 3)
        {
            HFXueLiangJN = 4;
        }
        else if (JNDengJi < 7)
        {
            HFXueLiangJN = 5;
        }
        else
        {
            HFXueLiangJN = 6;
        }
        if (JNDengJi < 7)
        {
            chixu = 5;
        }
        else
        {
            chixu = 7;
        }
        // The original scale is cached so JNFH can restore it after the 1.2 times enlargement.
        vect = gameObject.transform.localScale;
    }

    void Update()
    {
        if (timerzhudong != jineng1zhudonglengque)
        {
            jineng1zhudongText.text = string.Empty + (jineng1zhudonglengque - timerzhudong);
        }
        timerzhudong += Time.deltaTime;
        // The fill goes from 1 down to 0 across the cooldown. At 5 seconds it is 0.75.
        jinengbeijing.fillAmount = (jineng1zhudonglengque - timerzhudong) / jineng1zhudonglengque;
        // Clamping keeps the text and fill at zero once ready. Because the timer starts at 0, the
        // first use also waits the full 20 seconds.
        if (timerzhudong >= jineng1zhudonglengque)
        {
            timerzhudong = jineng1zhudonglengque;
            boolJNKQ = true;
        }
        jineng1zhudongText.text = string.Empty + (jineng1zhudonglengque - timerzhudong);
        if (boolJN)
        {
            // At skill level 5 this heals 5 every half-second, about 50 over the 5-second
            // duration.
            timer += Time.deltaTime;
            if (timer >= 0.5f)
            {
                playerHeath.hpXian += HFXueLiangJN;
                playerHeath.HPZTGX(false);
                timer = 0;
            }
        }
        if (juesedengji >= 3)
        {
            timerXueLiang += Time.deltaTime;
            if (timerXueLiang >= 1)
            {
                playerHeath.hpXian += huifuXueLiang;
                playerHeath.HPZTGX(false);
                timerXueLiang = 0;
            }
        }
    }

    public void JN()
    {
        if (boolJNKQ)
        {
            // The cooldown restarts at 0 and lasts 20 seconds, longer than either duration (5 or
            // 7), so JNFH always runs before the skill can fire again.
            boolJNKQ = false;
            timerzhudong = 0;
            boolJN = true;
            gameObject.transform.localScale = vect * 1.2f;

            if (JNDengJi > 1)
            {
                Instantiate(tankai, gameObject.transform.position, gameObject.transform.rotation);
            }
            Instantiate(nuHuo, gameObject.transform.position, gameObject.transform.rotation);

            if (JNDengJi > 3)
            {
                playerHeath.GetComponent<PlayerMove>().speed += 2;
            }
            // All health above 1 is converted into attack. With 101 health, 100 is removed and
            // attack rises by 5.
            jianShaoHP = playerHeath.hpXian - 1;
            playerHeath.hpXian = 1;
            playerHeath.HPZTGX(false);
            // The gain is stored in gj so JNFH subtracts exactly what was added, even if GJ
            // changes meanwhile.
            gj = jianShaoHP / 20;
            playerHeath.GJ += jianShaoHP / 20;
            ZTGXText.zTGXText.ZTGXXS("攻击增加" + jianShaoHP / 20, 2);
            Invoke("JNFH", chixu);
        }
    }

    private void JNFH()
    {
        if (JNDengJi > 5)
        {
            Instantiate(tankai, gameObject.transform.position, gameObject.transform.rotation);
        }
        boolJN = false;
        gameObject.transform.localScale = vect;
        // JNDengJi is fixed in Awake, so this speed reduction always pairs with the increase made
        // in JN.
        if (JNDengJi > 3)
        {
            playerHeath.GetComponent<PlayerMove>().speed -= 2;
        }
        playerHeath.GJ -= gj;
    }
}
