/*
 * Incoming damage lowers HP; at zero HP is clamped, the effect spawns once, and from then on the
 * object moves backward each frame.
 */
using UnityEngine;

public class JiDiHeath : MonoBehaviour
{
	public GameObject effict;

	public float HP = 50;

    void Awake()
    {
    }

    // Update is called once per frame
    void Update()
    {
		if (HP <= 0) {
			this.gameObject.transform.Translate (Vector3.back * 10 * Time.deltaTime);
		}
    }

	public void TakeDemage(float Demage) {
		if (HP <= 0) {
			return;
		}

		if (HP > 0) {
			HP -= Demage;
		}

		if (HP <= 0) {
			HP = 0;
			Instantiate (effict, transform.position, transform.rotation);
		}
	}
}
