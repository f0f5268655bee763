/*
 * Moves a pooled bullet toward a point near the player and hurts the player if it comes within 2
 * units. OnEnable sets damage by difficulty, plays the sound, picks the target point and schedules
 * hiding after 1.5 seconds. Update then eases the bullet toward that point.
 */
using UnityEngine;
/*
 * 几枪炮塔的子弹
 */
public class JiQiangTaZiDan : MonoBehaviour {

    private Transform player;//玩家
    private Vector3 playerNew;//玩家位置
    private int GJ;//攻击力
    private float a;//随机偏移范围
    private AudioSource audiosou;//声音
    private DiRenShengCheng direnshengCheng;//地人生成

    void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
        audiosou = GetComponent<AudioSource>();
        direnshengCheng = GameObject.FindGameObjectWithTag("DiRenShengCheng").GetComponent<DiRenShengCheng>();
    }
    /// <summary>
    /// 如果触发了gangti
    /// </summary>
    /// <param name="col"></param>
    void OnTriggerEnter(Collider col){

        if (col.tag == "gangti"){
            gameObject.SetActive(false);
        }
    }
    void OnEnable()
    {
        if (direnshengCheng.nandu < 2){
            GJ = 5;
        }else if (direnshengCheng.nandu < 4){
            GJ = 7;
        }else{
            GJ = 10;
        }
        audiosou.Play();
        // The int overload returns -3 to 2, and the same offset goes on both x and z. So a = 2
        // aims 2 units past the player on each axis, and a = 0 aims at the player itself.
        a = Random.Range(-3, 3);
        playerNew = new Vector3(player.position.x + a, player.position.y, player.position.z + a);
        // This timed hide ends a shot that never meets either distance check in Update.
        Invoke("FalseThis",1.5f);
    }
	// Update is called once per frame
	void Update () {
        // Each frame covers 10 * deltaTime of the remaining gap, about a sixth at 60 fps, so the
        // bullet slows as it nears the point.
        gameObject.transform.position = Vector3.Lerp(gameObject.transform.position,playerNew,10 * Time.deltaTime);
        //如果离玩家近了
        if (Vector3.Distance(gameObject.transform.position, player.position) <= 2.0f){
            //主角掉血
            player.GetComponent<PlayerHeath>().TakeDemage(GJ);
            //消失
            FalseThis();
        }
        // Reaching the offset point without coming near the player ends the shot with no damage.
        if (Vector3.Distance(gameObject.transform.position, playerNew) <= 1.5f){
            FalseThis();
        }
	}
    /// <summary>
    /// 隐藏本类
    /// </summary>
    void FalseThis(){
        gameObject.SetActive(false);
    }
}
