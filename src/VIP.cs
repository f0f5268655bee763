/*
 * Handles payment results for a VIP purchase. Success adds 20000 gold, sets the VIP and JieSuoSMQS
 * flags to 1, and raises the saved jiaCheng multiplier by one. It then shows the upgrade effect
 * with a thank-you message and refreshes the VIP icon. Failure forwards the reason text to a
 * display.
 */
using UnityEngine;

public class VIP : MonoBehaviour
{
    GouMai goumai;
    public GameObject shengjixiaoguo;
    private void Awake()
    {
        goumai = GameObject.FindGameObjectWithTag("ShangCheng").GetComponent<GouMai>();
    }
    // 返回 OrderId 的触发方法
    private void OnPay_OrderId(string orderId)//订单号
    {
        print("OrderId = " + orderId);
    }
    private void OnPay_Succeed()//支付成功
    {
        int jinbi = PlayerPrefs.GetInt("jinBiZong");
        jinbi += 20000;
        PlayerPrefs.SetInt("jinBiZong", jinbi);
        PlayerPrefs.SetInt("VIP", 1);
        float a = PlayerPrefs.GetFloat("jiaCheng");
        a += 1;
        PlayerPrefs.SetFloat("jiaCheng", a);
        PlayerPrefs.SetInt("JieSuoSMQS", 1);
        shengjixiaoguo.SetActive(true);
        ShengJiXiaoGuo.shengjixiaoguo.XiaoGuoXianShi("恭喜你开启VIP，感谢你的支持");
        VIPXianShi.vipxianShi.VIPXianshi();
    }
    private void OnPay_Fail(string reason)
    {
        ZhiFuSBText.zhiFuSBText.ZFSBXS(reason);
    }
}
