using UnityEngine;

/// <summary>
/// 战士技能: the skill button places the trap (DiBaoTianXing) at the hero.
/// </summary>
public class PlayerSkill : MonoBehaviour
{
    public GameObject diBao;
    [HideInInspector] public int JiNengDengJi;

    void Awake()
    {
        JiNengDengJi = PlayerPrefs.GetInt("jiNengDengjiJueSe");
    }

    // 技能1
    public void JN()
    {
        Instantiate(diBao, transform.position, transform.rotation);
    }
}
