/*
 * Keeps a skill effect one unit above the player each frame and deactivates it five seconds after
 * each enable.
 */
using UnityEngine;

public class Player2JNNuHuo : MonoBehaviour {
    private GameObject player;
    private void Awake() {
        player = GameObject.FindGameObjectWithTag("Player");
    }

    private void OnEnable() {
        Invoke("FalseThis", 5);
    }

    void Update() {
        gameObject.transform.position = new Vector3(player.transform.position.x, player.transform.position.y + 1, player.transform.position.z);
    }

    private void FalseThis() {
        gameObject.SetActive(false);
    }
}
