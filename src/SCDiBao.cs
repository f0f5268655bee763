/*
 * Plays a sound when enabled and snaps every overlapping enemy to its centre each physics step,
 * then deactivates after 1.5 seconds.
 */
using UnityEngine;

public class SCDiBao : MonoBehaviour {
    private AudioSource audiosou;
    private void Awake() {
        audiosou = GetComponent<AudioSource>();
    }

    private void OnEnable() {
        Invoke("FalseThis", 1.5f);
        audiosou.Play();
    }

    private void OnTriggerStay(Collider col) {
        if (col.tag == "Enemy") {
            col.transform.position = gameObject.transform.position;
        }
    }

    private void FalseThis() {
        gameObject.SetActive(false);
    }
}
