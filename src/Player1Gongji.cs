/*
 * Tracks player one's charge time and shows it as an NP gauge. Awake caches UI elements and the
 * fill's starting color. Each Update advances both timers, picks a tier from 0 to 3 against
 * PlayerHeath's three thresholds, and writes the tier and ratio to the text and slider.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player1Gongji : MonoBehaviour {
    public GameObject zidan;
    public GameObject wuti;

    // 冷却时间
    [HideInInspector]
    public float gongjisudu;

    private PlayerHeath playerHeath;

    private Image npSliderFill;
    private Color colorImage;

    // 攻击爆发计时器
    public float suDuTimer;
    public float timer;

    private Text NPText;
    private Text NPZongText;
    private Slider NPSlider;

    private float NPXian;
    private float NPZong;

    private float npRatio;


    private void Awake()
    {
        NPText = GameObject.Find("NPText").GetComponent<Text>();
        NPZongText = GameObject.Find("NPMaxText").GetComponent<Text>();
        NPSlider = GameObject.Find("NPSlider").GetComponent<Slider>();
        playerHeath = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHeath>();
        npSliderFill = GameObject.FindGameObjectWithTag("NPSliderFill").GetComponent<Image>();
        colorImage = npSliderFill.color;
    }
    void Start () {
        NPZong = 3;
        NPZongText.text = "/" + NPZong;
        // The attack cooldown comes from PlayerPrefs, so it is 0 unless a value was saved under
        // this key.
        gongjisudu = PlayerPrefs.GetFloat("gongjiSudu1");
    }

    // Event update
    void Update()
    {
        //攻击时常计时
        timer += Time.deltaTime;

        suDuTimer += Time.deltaTime;

        // The ratio is measured against the last threshold and capped at 1; with yuresudu2 = 4 and
        // timer = 3 the slider shows 0.75.
        npRatio = timer / playerHeath.yuresudu2;
        if (npRatio >= 1)
        {
            npRatio = 1;
        }

        // Once the cooldown elapses the fill goes back to its cached color. This runs before the
        // tier check, so the yellow set for tier 3 still wins that frame.
        if(suDuTimer >= gongjisudu)
        {
            npSliderFill.color = colorImage;
            suDuTimer = gongjisudu;
        }

        // If PlayerHeath sets a threshold to 0, its tier is skipped; with yuresudu0 = 0, timer is
        // never below it and the text never shows 0.
        if (timer < playerHeath.yuresudu0)
        {
            NPXian = 0;
            NPText.text = string.Empty + NPXian;
        }
        else if(timer <= playerHeath.yuresudu1)
        {

            NPXian = 1;
            NPText.text = string.Empty + NPXian;
        }
        else if(timer <= playerHeath.yuresudu2)
        {

            NPXian = 2;
            NPText.text = string.Empty + NPXian;
        }
        else
        {
            npSliderFill.color = Color.yellow;
            NPXian = 3;
            NPText.text = string.Empty + NPXian;
        }
        NPSlider.value = npRatio;
    }
}
