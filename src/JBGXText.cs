using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 金币显示: shows the saved coin total.
/// </summary>
public class JBGXText : MonoBehaviour
{
    public static JBGXText jBGXText;

    void Awake()
    {
        jBGXText = this;
    }

    void Start()
    {
        JBGXXS();
    }

    public void JBGXXS()
    {
        GetComponent<Text>().text = "" + PlayerPrefs.GetInt("jinBiZong");
    }
}
