/*
 * Colours a VIP icon white when PlayerPrefs "VIP" is 1 and black otherwise. It does this at Start
 * and whenever VIPXianshi is called, for example right after payment succeeds. The static
 * vipxianShi reference is assigned in Awake, so the last instance to wake is the one that others
 * reach. Clicking through DianJi shows a notice saying whether VIP is active, then hides it after
 * one second through KaiTongVIPXiaoShi.
 */
using UnityEngine;
using UnityEngine.UI;
public class VIPXianShi : MonoBehaviour
{
    Image imageThis;
    public static VIPXianShi vipxianShi;
    public GameObject KaiTongVIP;
    private void Awake()
    {
        vipxianShi = this;
        imageThis = GetComponent<Image>();
    }
    void Start()
    {
        if (PlayerPrefs.GetInt("VIP") == 1)
        {
            imageThis.color = Color.white;
        }
        else
        {
            imageThis.color = Color.black;
        }
    }
    public void VIPXianshi()
    {
        if (PlayerPrefs.GetInt("VIP") == 1)
        {
            imageThis.color = Color.white;
        }
        else
        {
            imageThis.color = Color.black;
        }
    }
    public void DianJi()
    {
        if (PlayerPrefs.GetInt("VIP") == 1)
        {
            Music001.music001.GuanBi1();
            KaiTongVIP.SetActive(true);
            KaiTongVIP.GetComponent<Text>().text = "已开通VIP";
            Invoke("KaiTongVIPXiaoShi", 1);
        }
        else
        {
            Music001.music001.GuanBi1();
            KaiTongVIP.SetActive(true);
            KaiTongVIP.GetComponent<Text>().text = "未开通VIP";
            Invoke("KaiTongVIPXiaoShi", 1);
        }
    }
    void KaiTongVIPXiaoShi()
    {
        KaiTongVIP.SetActive(false);
    }
}
