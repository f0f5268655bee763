/*
 * Fireball area that plays a sound when enabled and deactivates after four seconds. In between, it
 * damages every enemy staying inside its trigger.
 */
using UnityEngine;

public class SCHuoQiu : MonoBehaviour {
    private jiancediren jianceDiren;
    private PlayerHeath playerHeath;
    private AudioSource audiosou;

    private void Awake() {
        jianceDiren = jiancediren.jiancedirenJiaoBen;
        playerHeath = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHeath>();
        audiosou = GetComponent<AudioSource>();
    }

    private void OnEnable() {
        Invoke("FalseThis", 4);
        audiosou.Play();
    }

    private void OnTriggerStay(Collider col) {
        if (col.tag == "Enemy") {
            // The damage is applied on every physics step per enemy, using the player's current
            // GJHuoQiuShangHai value.
            col.GetComponent<EnemyHealth>().TakeDemage(playerHeath.GJHuoQiuShangHai);
        }
    }

    private void FalseThis() {
        gameObject.SetActive(false);
    }
}
