/*
 * Forward-flying player bullet whose damage depends on how long the shot was charged. On each
 * activation it reads the charge timer from the attack script and scales the player's attack by
 * it. On an enemy hit it deals that damage and may add a percentage of the enemy's max health. It
 * switches off after 0.8 seconds.
 */
using UnityEngine;

public class Player1ZiDan : MonoBehaviour {
    public float GJ;
    private PlayerHeath playerHeath;
    private Player1Gongji player1Gongji;
    private EnemyHealth enemyHealth;

    private void Awake() {
        playerHeath = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHeath>();
        player1Gongji = GameObject.FindGameObjectWithTag("zidanKou").GetComponent<Player1Gongji>();
    }

    private void OnEnable() {
        // The timer is read once at enable time. For example, a timer between yuresudu0 and
        // yuresudu1 gives twice the base attack, and anything at or past yuresudu2 gives six
        // times.
        if (player1Gongji.timer < playerHeath.yuresudu0) {
            GJ = playerHeath.GJ;
        } else if (player1Gongji.timer < playerHeath.yuresudu1) {
            GJ = playerHeath.GJ * 2;
        } else if (player1Gongji.timer < playerHeath.yuresudu2) {
            GJ = playerHeath.GJ * 3;
        } else {
            GJ = playerHeath.GJ * 6;
        }
        Invoke("FalseThis", 0.8f);
    }

    void Update() {
        gameObject.transform.Translate(Vector3.forward * 100 * Time.deltaTime);
    }

    private void OnTriggerEnter(Collider col) {
        enemyHealth = col.GetComponent<EnemyHealth>();
        if (col.tag == "Enemy") {
            // Only shots above 3 damage push the enemy two units back along this bullet's backward
            // direction.
            if (GJ > 3) {
                col.gameObject.transform.Translate(Vector3.back * 2);
            }
            col.GetComponent<EnemyHealth>().TakeDemage(GJ);
            if (playerHeath.boolSMZ) {
                // While boolSMZ is set, the bonus is the enemy's HPMax times SMxishu, applied as a
                // second damage call.
                col.GetComponent<EnemyHealth>().TakeDemage(enemyHealth.HPMax * playerHeath.SMxishu);
            }
        } else if (col.tag == "gangti") {
        }
    }

    private void FalseThis() {
        gameObject.SetActive(false);
    }
}
