/*
 * Controls a turret that follows the player and, after a wait set by difficulty, holds a beam on
 * the player that slows and damages them. Awake caches the player's center point, PlayerHeath,
 * LineRenderer, agent, DiRenShengCheng and sound. OnEnable picks damage, slow amount and wait.
 * Update runs the beam each frame once the wait has passed. OnDisable resets the wait and hides
 * the beam.
 */
using UnityEngine;
using UnityEngine.AI;
/// <summary>
/// 减速炮弹攻击
/// </summary>
public class JianSuPaoTaGJ : MonoBehaviour {

    private float timer;//计时器
    private float GJshijian;//攻击时间
    private LineRenderer linrender;//线
    private Transform playerZJ;//玩家的中间
    public Transform head;//自己的头部
    public Transform zidankou;//子弹口
    private PlayerHeath playerHeath;//玩家的血
    private NavMeshAgent navmesh;//代理
    private DiRenShengCheng direnshengCheng;//地人生成
    private float GJSH;//减速攻击伤害
    private float JianSu;//减速的速度
    private bool boolJianSu = true;//减速的bool值
    private bool boolSou = true;//声音的bool值
    private AudioSource audiosou;//声音
    private float speedJiu;//减速前的速度
    void Awake()
    {
        playerZJ = GameObject.FindGameObjectWithTag("PlayerZJ").transform;
        playerHeath = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHeath>();
        linrender = GetComponent<LineRenderer>();
        navmesh = GetComponent<NavMeshAgent>();
        direnshengCheng = GameObject.FindGameObjectWithTag("DiRenShengCheng").GetComponent<DiRenShengCheng>();
        audiosou = GetComponent<AudioSource>();
    }
    void OnEnable()
    {
        // For example, nandu 3 gives 0.03 damage per frame, a slow of 1.0 and a 2.5 second wait.
        if (direnshengCheng.nandu < 2){
            GJSH = 0.02f;
            JianSu = 0.5f;
            GJshijian = 3f;
        }else if (direnshengCheng.nandu < 4){
            GJSH = 0.03f;
            JianSu = 1.0f;
            GJshijian = 2.5f;
        }else{
            GJSH = 0.03f;
            JianSu = 1.0f;
            GJshijian = 2.0f;
        }
    }
	// Update is called once per frame
	void Update () {
        timer += Time.deltaTime;
        if (timer >= GJshijian){
            LinRen();
        }
        PDMove();
	}
    
    /// <summary>
    /// 判断移动
    /// </summary>
    void PDMove(){
        //自己头朝向玩家
        head.LookAt(playerZJ);
        //自己的代理的动作
        navmesh.SetDestination(playerHeath.transform.position);
    }
    /// <summary>
    /// 连线
    /// </summary>
    void LinRen() {
        head.LookAt(playerZJ);
        //线显示
        linrender.enabled = true;
        //给线设定位置
        linrender.SetPosition(0,zidankou.position);
        linrender.SetPosition(1, playerZJ.position);
        //判断减速值的bool
        if (boolJianSu){
            boolJianSu = false;
            //玩家的速度减去赋值给速度
            playerHeath.GetComponent<PlayerMove>().speed -= JianSu;
        }
        //判断声音的bool
        if (boolSou){
            //声音播放
            audiosou.Play();
            boolSou = false;
        }
        //取反声音的bool值
        if(!audiosou.isPlaying){
            boolSou = true;
        }
        //玩家掉血
        playerHeath.TakeDemage(GJSH);
    }
    /// <summary>
    /// 隐藏自身
    /// </summary>
    void FalseThis(){
        gameObject.SetActive(false);
    }
    void OnDisable()
    {
        timer = 0;
        //如果炮塔死亡了和boolJainSu结果不是true
        if (GetComponent<EnemyHealth>().HP <= 0&& !boolJianSu){
            //玩家速度加回去
            playerHeath.GetComponent<PlayerMove>().speed += JianSu;
            boolJianSu = true;
        }
        //关闭线
        linrender.enabled = false;
    }
}
