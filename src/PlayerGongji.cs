/*
 * Holds the attack cooldown read from PlayerPrefs and a timer that counts up to it each frame.
 */
using UnityEngine;

public class PlayerGongji : MonoBehaviour {

    // 子弹预制体
    public GameObject zidan;

    // 冷却时间
    [HideInInspector]
    public float gongjisudu;

    // 播放音源
    public AudioSource audioSource;

    private PlayerHeath playerHeath;

    // 攻击爆发计时器
    public float suDuTimer;

    private void Awake()
    {
        audioSource = gameObject.GetComponent<AudioSource>();
        playerHeath = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHeath>();
    }
    void Start()
    {
        gongjisudu = PlayerPrefs.GetFloat("gongjiSudu");
    }

    // Event update
    void Update()
    {
        suDuTimer += Time.deltaTime;


        // The timer is clamped so it never passes the cooldown and keeps reading as elapsed until
        // something resets it.
        if (suDuTimer >= gongjisudu)
        {
            suDuTimer = gongjisudu;
        }
    }
}
