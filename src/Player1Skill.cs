/*
 * Runs player one's active skill on an 18-second cooldown. JN needs the skill ready and MP above
 * zero; it then spends 10 MP, enlarges the player, spawns zhaozi and, depending on the level read
 * in Start, zeroes an NP threshold and adds speed. Update counts down the effect duration and
 * calls HuiFu at zero to undo these changes. Update also advances the cooldown and draws it on the
 * button's fill and text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player1Skill : MonoBehaviour {

    public GameObject zhaozi;

    /// <summary>
    /// boola is true while the skill can be used; boolb is false while its timed effect is running.
    /// </summary>
    private bool boola = true;
    private bool boolb = true;

    GameObject player;

    private float timer;
    // 冷却时间
    private float jineng1zhudonglengque = 18;

    private int jnDJ;

    private float zZchixu;

    /// <summary>
    /// Holds the starting effect duration so HuiFu can refill zZchixu for the next use.
    /// </summary>
    private float biaozhi;

    private float yuresudu;
    Player1Gongji player1Gongji;
    PlayerHeath playerHeath;
    PlayerMove playerMove;

    private GameObject jineng1;
    private float timerzhudong;
    private Image jinengbeijing;
    private Text jineng1zhudongText;

    public AudioSource audioSource;

    Vector3 localJiu;

    private void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        player1Gongji = GameObject.FindGameObjectWithTag("zidanKou").GetComponent<Player1Gongji>();
        playerHeath = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHeath>();
        playerMove = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerMove>();
        jineng1zhudongText = GameObject.Find("技能1主动技能冷却时间Text").GetComponent<Text>();
        jineng1 = GameObject.Find("技能1Button");
        jinengbeijing = jineng1.transform.GetComponent<Image>();
        // The scale is cached before any use, so HuiFu can return the player to it after the 1.5x
        // enlargement.
        localJiu = transform.localScale;
    }
    void Start () {
        jnDJ = PlayerPrefs.GetInt("jiNengDengjiJueSe1");
        // The effect lasts 8 seconds below level 6 and 10 seconds from level 6 up.
        if(jnDJ < 6)
        {
            zZchixu = 8;
        }
        else
        {
            zZchixu = 10;
        }
        biaozhi = zZchixu;
    }
	
	// Update is called once per frame
	void Update () {
        if(boolb == false)
        {
            zZchixu -= Time.deltaTime;
            if (zZchixu <= 0)
            {
                HuiFu();
            }
        }
        if(timerzhudong != jineng1zhudonglengque)
        {
            jineng1zhudongText.text = string.Empty + (jineng1zhudonglengque - timerzhudong);
        }
        timerzhudong += Time.deltaTime;
        // The fill shows the remaining cooldown fraction: right after use timerzhudong is 0, so
        // the fill is 1; at 9 of 18 seconds it is 0.5.
        jinengbeijing.fillAmount = (jineng1zhudonglengque - timerzhudong) / jineng1zhudonglengque;
        if (timerzhudong >= jineng1zhudonglengque)
        {
            timerzhudong = jineng1zhudonglengque;
            boola = true;
        }
        jineng1zhudongText.text = string.Empty + (jineng1zhudonglengque - timerzhudong);
    }

    // 技能1
    public void JN()
    {
        if (boola && playerHeath.mpXian > 0)
        {
            audioSource.Play();
            player.transform.localScale = localJiu * 1.5f;
            timerzhudong = 0;

            //魔力消耗
            playerHeath.mpXian -= 10;
            playerHeath.MPSlider.value = playerHeath.mpXian / playerHeath.MpMax;
            playerHeath.MPText.text = string.Empty + playerHeath.mpXian;


            boolb = false;
            Instantiate(zhaozi, player.transform.position, player.transform.rotation);
            // Saves and then zeroes one PlayerHeath threshold so Player1Gongji skips that NP tier:
            // yuresudu1 from level 7, otherwise yuresudu0 from level 3. HuiFu restores the same
            // threshold by the same level test.
            if (jnDJ >= 7)
            {
                yuresudu = playerHeath.yuresudu1;
                playerHeath.yuresudu1 = 0;
            }
            else if (jnDJ >= 3)
            {
                yuresudu = playerHeath.yuresudu0;
                playerHeath.yuresudu0 = 0;
            }
            if (jnDJ >= 4)
            {
                playerMove.speed += 2;
            }
            boola = false;
        }
    }

    /// <summary>
    /// Undoes JN's changes in the same level order, then clears the running flag and resets the
    /// duration.
    /// </summary>
    public void HuiFu()
    {
        if (jnDJ >= 7)
        {
            playerHeath.yuresudu1 = yuresudu;
        }
        else if (jnDJ >= 3)
        {
            playerHeath.yuresudu0 = yuresudu;
        }
        if (jnDJ >= 4)
        {
            playerMove.speed -= 2;
        }
        boolb = true;
        zZchixu = biaozhi;
        player.transform.localScale = localJiu;
    }
}
