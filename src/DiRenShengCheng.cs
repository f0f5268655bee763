using UnityEngine;

/// <summary>
/// 敌人生成: every shengChengShiJian seconds a wave takes one turret from each turret pool and places
/// it around the player. nandu, the difficulty, rises by 1 with each wave.
/// </summary>
public class DiRenShengCheng : MonoBehaviour
{
    public int nandu;
    public float shengChengShiJian = 8;
    public float juLi = 15;
    private float timer;
    private Transform player;

    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    void Update()
    {
        timer += Time.deltaTime;
        if (timer >= shengChengShiJian)
        {
            timer = 0;
            FangZhi(ChuShiEnemyPaoTa.chushiEnemyPaoTa.GetPooledObjectDaPaoTa());
            FangZhi(ChuShiEnemyPaoTa.chushiEnemyPaoTa.GetPooledObjectJianSuPaoTa());
            FangZhi(ChuShiEnemyPaoTa1.chushiEnemyPaoTa1.GetPooledObjectGongjiPaota());
            FangZhi(ChuShiEnemyPaoTa1.chushiEnemyPaoTa1.GetPooledObjectJiQiangPaoTa());
            nandu += 1;
        }
    }

    void FangZhi(GameObject paoTa)
    {
        if (paoTa == null)
        {
            return;
        }
        paoTa.transform.position = player.position + Quaternion.Euler(0, Random.Range(0f, 360f), 0) * Vector3.forward * juLi;
        paoTa.SetActive(true);
    }
}
