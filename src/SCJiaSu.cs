/*
 * Speed-boost effect that tracks the player's position, slightly raised, and rotation every frame
 * until it destroys itself after four seconds.
 */
using UnityEngine;

public class SCJiaSu : MonoBehaviour {
    private Transform player;

    private void Awake() {
        player = GameObject.FindGameObjectWithTag("Player").transform;
        Destroy(gameObject, 4);
    }

    private void Update() {
        transform.position = new Vector3(player.transform.position.x, player.transform.position.y + 0.3f, player.position.z);
        transform.rotation = player.transform.rotation;
    }
}
