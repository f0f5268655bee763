/*
 * Follows the player as a beam source and burns the first enemy in the shared detection list. Each
 * frame it eases toward a point four units above the player, and it draws a line to that enemy and
 * damages it while the list is non-empty. It switches itself off 2.1 seconds after every
 * activation.
 */
using UnityEngine;

public class Player1JGGJ : MonoBehaviour {
    private float timer;
    private LineRenderer linrender;
    private jiancediren jianceDiren;
    private Transform player;

    private void Awake() {
        linrender = GetComponent<LineRenderer>();
        jianceDiren = GameObject.FindGameObjectWithTag("jiancediren").GetComponent<jiancediren>();
        player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    private void OnEnable() {
        Invoke("FalseThis", 2.1f);
    }

    void Update() {
        // The lerp factor is 8 times the frame time, so at 60 fps it covers about 0.13 of the
        // remaining gap each frame.
        gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, new Vector3(player.transform.position.x, player.transform.position.y + 4, player.transform.position.z), 8 * Time.deltaTime);
        timer += Time.deltaTime;
        if (jianceDiren.enemys.Count > 0) {
            linrender.SetPosition(0, gameObject.transform.position);
            linrender.SetPosition(1, jianceDiren.enemys[0].transform.position);
            linrender.enabled = true;
            // The 0.2 is applied per frame, so at 60 fps this is about 12 damage per second.
            jianceDiren.enemys[0].GetComponent<EnemyHealth>().TakeDemage(0.2f);
        } else {
            linrender.enabled = false;
        }
    }

    private void FalseThis() {
        gameObject.SetActive(false);
    }
}
