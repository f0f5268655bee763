/*
 * Deals fixed damage to every enemy that enters its trigger, with the amount set by the player's
 * skill level, and destroys itself after two seconds.
 */
using UnityEngine;

public class Player1JNZiBao : MonoBehaviour {
    private int GJ;
    private PlayerSkill playerSkill;

    private void Awake() {
        playerSkill = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerSkill>();
        // Skill level 7 or higher gives 30 per hit; anything lower gives 20.
        if (playerSkill.JiNengDengJi > 6) {
            GJ = 30;
        } else {
            GJ = 20;
        }
        Destroy(gameObject, 2);

    }

    private void OnTriggerEnter(Collider col) {
        if (col.tag == "Enemy") {
            col.GetComponent<EnemyHealth>().TakeDemage(GJ);
        }
    }
}
