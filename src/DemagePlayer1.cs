/*
 * Hit effect of a player attack. On each enable it plays its particles, copies the player's
 * current GJ into gj, and deactivates itself 0.8 seconds later. Every Enemy entering the trigger
 * takes gj damage, with a possible critical hit when PlayerPrefs "baoJi" is 1. Extra damage based
 * on the enemy's maximum HP is added while boolSMZ is set.
 */
using UnityEngine;

public class DemagePlayer1 : MonoBehaviour
{
    [HideInInspector]
    public float gj;
    private PlayerHeath playerHeath;
    private EnemyHealth enemyHeath;
    private int baoji;
    private int baojiGaiLv;
    private GameObject player;
    void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        playerHeath = player.GetComponent<PlayerHeath>();
    }

    void OnEnable()
    {
        Invoke("FalseZiDan", 0.8f);
        gameObject.GetComponent<ParticleSystem>().Play();
        // gj is copied on each enable, so damage follows the player's attack value at the time the
        // effect is reused.
        gj = playerHeath.GJ;
    }

    void Start()
    {
        // The crit threshold is read once in Start, so later changes to "baoJiZengQiang" do not
        // reach this instance.
        if(PlayerPrefs.GetInt("baoJiZengQiang") == 1)
        {
            baojiGaiLv = 2;
        }
        else
        {
            baojiGaiLv = 1;
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Enemy")
        {
            enemyHeath = col.GetComponent<EnemyHealth>();
            if(PlayerPrefs.GetInt("baoJi") == 1)
            {
                baoji = Random.Range(0, 10);
                // Random.Range(0, 10) yields 0 to 9. A threshold of 1 crits on 0 or 1 (20%), and a
                // threshold of 2 crits on 0, 1 or 2 (30%).
                if (baoji <= baojiGaiLv)
                {
                    enemyHeath.TakeDemage(gj * 2);
                    ZTGXText.zTGXText.ZTGXXS("暴击", 0.3f);
                }
                else
                {
                    enemyHeath.TakeDemage(gj);
                }
            }
            else
            {
                enemyHeath.TakeDemage(gj);
            }

            if (playerHeath.boolSMZ)
            {
                // This is applied in addition to the normal or critical hit. For example, HPMax
                // 200 and SMxishu 0.05 add 10 damage.
                enemyHeath.TakeDemage(enemyHeath.HPMax * playerHeath.SMxishu);
            }

        }

    }

    void FalseZiDan()
    {
        gameObject.SetActive(false);
    }
}
