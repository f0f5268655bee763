/*
 * Drives a turret that follows the player and, after a wait set by difficulty, fires pairs of
 * pooled bullets. Awake caches the player, the NavMeshAgent and the DiRenShengCheng component.
 * OnEnable restarts the wait. Update steers every frame and, once the wait is over, fires every
 * 0.2 seconds. Each bullet comes from the ChuShiJiQiangTaZiDan pool and is switched on before it
 * is placed at a muzzle and given the head's rotation.
 */
using UnityEngine;
using UnityEngine.AI;
/// <summary>
/// 几枪塔
/// </summary>
public class JiQiangTaGJ : MonoBehaviour {

    private Transform player;//玩家
    public Transform head;//炮塔头部
    private float timer;//全局计时
    private float timerGJ;//攻击计时
    private float GJshiJian;//攻击时间
    private GameObject zidan;//子弹
    private GameObject zidan2;//子弹
    public Transform qiangkou1;//枪口的位置
    public Transform qiangkou2;//枪口的位置2
    private NavMeshAgent navMesh;//代理
    private DiRenShengCheng direnshengCheng;//地人生成
   
	// Use this for initialization
	void Awake () {
        player = GameObject.FindGameObjectWithTag("Player").transform;
        navMesh = GetComponent<NavMeshAgent>();
        direnshengCheng = GameObject.FindGameObjectWithTag("DiRenShengCheng").GetComponent<DiRenShengCheng>();
        
	}
    /// <summary>
    /// 判断移动
    /// </summary>
    void PDMove() {
        
        head.LookAt(player);

        navMesh.SetDestination(player.transform.position);
    }
    void OnEnable()
    {
        timer = 0;
        // Wait before firing: nandu 0 gives 4 seconds, 2 gives 3, and 5 gives 2.
        if (direnshengCheng.nandu < 1){
            GJshiJian = 4;
        }else if(direnshengCheng.nandu < 4){
            GJshiJian = 3;
        }else{
            GJshiJian = 2;
        }
    }
	// Update is called once per frame
	void Update () {
        PDMove();
        //全局计时
        timer += Time.deltaTime;
		//判断如果时间到达发射子弹的时间
        if (timer >= GJshiJian){
            //攻击
            head.LookAt(player);
            timerGJ += Time.deltaTime;
            if (timerGJ >= 0.2f){
                //生成左枪口的子弹
                zidan = ChuShiJiQiangTaZiDan.chushijiqiangtaZiDan.GetJiQiangTaZiDan();
                // The pool can return null; that muzzle then skips this volley while the other one
                // still fires.
                if (zidan != null){
                    zidan.SetActive(true);
                    zidan.transform.position = qiangkou1.position;
                    zidan.transform.rotation = head.rotation;
                }
                //生子弹从池子里
                zidan2 = ChuShiJiQiangTaZiDan.chushijiqiangtaZiDan.GetJiQiangTaZiDan();
                if (zidan2 != null){
                    zidan2.SetActive(true);
                    zidan2.transform.position = qiangkou2.position;
                    zidan2.transform.rotation = head.rotation;
                }
                timerGJ = 0;
            }
        }
	}
}
