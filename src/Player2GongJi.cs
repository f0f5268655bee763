/*
 * Drives the attack-readiness UI for the second character. A timer counts up to an attack interval
 * loaded from saved preferences. A text shows 1 when ready and 0 otherwise, and a slider shows
 * charge progress.
 */
using UnityEngine;

public class Player2GongJi : MonoBehaviour {
    [HideInInspector] public float timer;
    [HideInInspector] public float gongjisudu;
    public GameObject zidan;
    private UnityEngine.UI.Text NPText;
    private UnityEngine.UI.Text NPZongText;
    private UnityEngine.UI.Slider NPSlider;
    private float NPXian;
    private float NPZong;
    private float npRatio;
    [HideInInspector] public AudioSource audiosou; //玩家音效

    private void Awake() {
        gongjisudu = PlayerPrefs.GetFloat("gongjiSudu2");
        NPText = GameObject.Find("NPText").GetComponent<UnityEngine.UI.Text>();
        NPZongText = GameObject.Find("NPMaxText").GetComponent<UnityEngine.UI.Text>();
        NPSlider = GameObject.Find("NPSlider").GetComponent<UnityEngine.UI.Slider>();
        audiosou = GetComponent<AudioSource>();
    }

    void Start() {
        NPZong = 1;
        NPZongText.text = "/" + NPZong;
    }

    void Update() {
        timer += Time.deltaTime;
        // The timer is held at the interval once reached, so the display stays at ready until the
        // timer is reset from outside.
        if (timer >= gongjisudu) {
            NPText.text = string.Empty + 1;
            timer = gongjisudu;
        } else {
            NPText.text = string.Empty + 0;
        }
        if (timer < gongjisudu) {
            // For example, an interval of 2 and a timer of 0.5 give 0.25. An interval of zero or
            // less always takes the ready branch, so no division happens.
            npRatio = timer / gongjisudu;
        } else npRatio = 1;
        NPSlider.value = npRatio;
    }
}
