/*
 * Second character's bullet. It flies forward at 50 units per second and hits the first detected
 * enemy by distance rather than by collision. Damage is the player's current attack, plus an
 * optional max-health percentage. It deactivates on hit or after 1.5 seconds.
 */
using UnityEngine;

public class Player2ZiDan : MonoBehaviour {
    [HideInInspector] public float gj;
    private jiancediren jianceDiren;
    private PlayerHeath playerHeath;
    private void Awake() {
        jianceDiren = jiancediren.jiancedirenJiaoBen;
        playerHeath = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHeath>();
        // This preference value is replaced in OnEnable by the player's live attack before the
        // bullet can hit anything.
        gj = PlayerPrefs.GetFloat("gongji2");
    }

    private void OnEnable() {
        gj = playerHeath.GJ;
        Invoke("FalseZiDan", 1.5f);
    }

    void Update() {
        gameObject.transform.Translate(Vector3.forward * 50 * Time.deltaTime);
        // A hit is any frame where the bullet is within 2 units of the first listed enemy,
        // regardless of the bullet's heading.
        if (jianceDiren.enemys.Count > 0 && Vector3.Distance(gameObject.transform.position, jianceDiren.enemys[0].transform.position) <= 2) {
            jianceDiren.enemys[0].GetComponent<EnemyHealth>().TakeDemage(gj);
            if (playerHeath.boolSMZ) {
                jianceDiren.enemys[0].GetComponent<EnemyHealth>().TakeDemage(jianceDiren.enemys[0].GetComponent<EnemyHealth>().HPMax * playerHeath.SMxishu);
            }
            // Deactivating here stops further damage, so each shot hits at most once.
            gameObject.SetActive(false);
        }
    }

    private void FalseZiDan() {
        gameObject.SetActive(false);
    }
}
