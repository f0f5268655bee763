/*
 * Each frame copies the saved VIP, JieSuoSMQS and jiaCheng preferences into text1 to text3;
 * missing keys show as 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class CeShi : MonoBehaviour
{

    public Text text1;

    public Text text2;

    public Text text3;

    public Text text4;

    public Text text5;

    void Update()
    {
        text1.text = "" + PlayerPrefs.GetInt("VIP");
        text2.text = "" + PlayerPrefs.GetInt("JieSuoSMQS");
        text3.text = "" + PlayerPrefs.GetFloat("jiaCheng");
    }
}
