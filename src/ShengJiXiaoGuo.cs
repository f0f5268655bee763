using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 升级效果 panel. Callers activate the panel first, which wakes it.
/// </summary>
public class ShengJiXiaoGuo : MonoBehaviour
{
    public static ShengJiXiaoGuo shengjixiaoguo;

    void Awake()
    {
        shengjixiaoguo = this;
    }

    public void XiaoGuoXianShi(string str)
    {
        GetComponent<Text>().text = str;
    }
}
