using UnityEngine;

/// <summary>
/// 敌人血量. Turrets are pooled, so a kill hides the object and OnEnable fills HP again for reuse.
/// </summary>
public class EnemyHealth : MonoBehaviour
{
    public float HP = 20;
    [HideInInspector] public float HPMax;
    public int jinBi;
    public int xiaoGuai = 1;
    public int BOSS;

    void Awake()
    {
        HPMax = HP;
    }

    void OnEnable()
    {
        HP = HPMax;
    }

    public void TakeDemage(float demage)
    {
        if (HP <= 0)
        {
            return;
        }
        HP -= demage;
        // Clamped to 0 before hiding: JianSuPaoTaGJ.OnDisable reads HP <= 0 as a kill.
        if (HP <= 0)
        {
            HP = 0;
            JieSuanJieMian.jiemianjiesuan.EnemySiWangChuLi(jinBi, xiaoGuai, BOSS);
            gameObject.SetActive(false);
        }
    }
}
