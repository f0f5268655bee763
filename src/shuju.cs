using UnityEngine;

/// <summary>
/// 数据: the game's saved data. A new save gets the heroes' starting data, taken from the scripts'
/// own defaults (PlayerHeath: attack 3, HP 100, MP 100).
/// </summary>
public class shuju : MonoBehaviour
{
    public static shuju shuJu;

    void Awake()
    {
        shuJu = this;
        if (!PlayerPrefs.HasKey("hpZong"))
        {
            foreach (string jueSe in new[] { "", "1", "2" })
            {
                PlayerPrefs.SetFloat("gongji" + jueSe, 3);
                PlayerPrefs.SetFloat("hpZong" + jueSe, 100);
                PlayerPrefs.SetFloat("mpZong" + jueSe, 100);
                PlayerPrefs.SetFloat("speed" + jueSe, 8);
                PlayerPrefs.SetFloat("gongjiSudu" + jueSe, 0.5f);
                PlayerPrefs.SetInt("dengJiJuese" + jueSe, 1);
            }
            PlayerPrefs.SetFloat("jiaCheng", 1);
        }
    }

    /// <summary>
    /// Takes the coins off the total; callers have already checked the balance.
    /// </summary>
    public void JinBiChuLi(int jinBi)
    {
        PlayerPrefs.SetInt("jinBiZong", PlayerPrefs.GetInt("jinBiZong") - jinBi);
    }
}
