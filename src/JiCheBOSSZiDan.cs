/*
 * Flies toward a point offset from the player's position at enable time, damaging the player by 10
 * within one unit and deactivating on hit, on arrival, or after three seconds.
 */
using UnityEngine;
using System;

public class JiCheBOSSZiDan : MonoBehaviour
{
	private Transform player;
	private Vector3 playerNew;
	private float px, pz;

    void Awake()
    {
		player = GameObject.FindGameObjectWithTag ("Player").transform;

	}

	private void OnEnable() {
		Invoke ("FalseThis", 3f);

		// The integer Range excludes its max, so each offset is a whole number from -5 to 4.
		px = UnityEngine.Random.Range (-5, 5);
		pz = UnityEngine.Random.Range (-5, 5);

		playerNew = new Vector3 (player.position.x + px, player.position.y, player.position.z + pz);
	}

	void Update () {
		this.gameObject.transform.position = Vector3.Lerp (this.gameObject.transform.position, playerNew, 10f * Time.deltaTime);

		if (Vector3.Distance (this.gameObject.transform.position, player.position) <= 1f) {
			player.GetComponent<PlayerHeath> ().TakeDemage (10f);
			FalseThis ();
		}

		if (Vector3.Distance (this.gameObject.transform.position, playerNew) <= 0.8f) {
			FalseThis ();
		}
	}

	private void FalseThis () {
		this.gameObject.SetActive (false);
	}
}
