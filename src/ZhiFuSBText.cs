/// <summary>
/// 支付失败: shows the payment failure reason for a moment, as CuoWuXianShi shows its errors.
/// </summary>
public class ZhiFuSBText : CuoWuXianShi
{
    public static ZhiFuSBText zhiFuSBText;

    void Awake()
    {
        zhiFuSBText = this;
    }

    public void ZFSBXS(string reason)
    {
        CWXS(reason);
    }
}
