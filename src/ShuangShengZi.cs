/*
 * Drives a boss enemy that has a charged dash and a one-time volley at half health. Each frame
 * Randon advances a cooldown timer and shows its fill on NPslider and NPText. When the cooldown is
 * full, JiNeng1 runs every frame: it halts the agent, marks the player's position with a line, and
 * then lunges forward until JiNeng1FH restores everything. Once HP first reaches half of the value
 * read in Start, a sound plays and JiNeng2 fires two projectiles as soon as daBOOS is set.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
public class ShuangShengZi : MonoBehaviour
{
    float hpMax;//最大血量
    public LineRenderer lineRender;//绘制线段
    public float timer;//技能1cd计时
    float timer1;//技能1搜索时间计时
    float timer11;//技能1执行时间
    float timer2;//技能2频率
    float timer3;//请求结束计时自己
    public bool daBOOS;//出子弹
    bool bool2;//技能二
    bool boolJG;//技能1搜索结果
    NavMeshAgent navMesh;//导航
    float speed;//默认速度
    public Material materiala;//本体颜色
    public SkinnedMeshRenderer EnemymeshRender;//敌人身体
    AudioSource audiosou;//音效
    bool bool21 = true;
    public GameObject zi1;//技能2方向1
    public GameObject zi2;//技能2方向2
    EnemyHealth enemyHealth;//血量
    Transform player;//玩家
    EnemyBoosMove enemyBoosMove;//导航
    public Slider NPslider;
    public Text NPText;
    float lengqueJN = 4f;//初始的冷却时间
    void Awake() {
        enemyHealth = gameObject.GetComponent<EnemyHealth>();
        navMesh = gameObject.GetComponent<NavMeshAgent>();//获得导航
        player = GameObject.FindGameObjectWithTag("Player").transform;//获得导航目标
        enemyBoosMove = gameObject.GetComponent<EnemyBoosMove>();
        audiosou = GetComponent<AudioSource>();
    }
    void Start()
    {
        // The body colour is copied so that JiNeng1FH can restore it after the red tint.
        materiala.color = EnemymeshRender.material.color;
        speed = navMesh.speed;
        hpMax = GetComponent<EnemyHealth>().HP;//获得血量最大值
        // The timer starts full, so the first dash begins on the first frame.
        timer = lengqueJN;
    }
    void Update()
    {
        Randon();
    }
    void Randon() {
        timer += Time.deltaTime;//计时
        // For example, with timer 2 and cooldown 4 the slider shows 0.5 and the text shows "50%".
        // The clamp only affects the display.
        float JZ = timer / lengqueJN;
        if (JZ >= 1) {
            JZ = 1;
        }
        NPslider.value = JZ;
        NPText.text = string.Empty + (JZ * 100) + "%";
        if (timer >= lengqueJN) {
            JiNeng1();
        }
        // bool21 makes this trigger happen once. For example, with hpMax 200 it fires the first
        // frame HP is at or below 100.
        if (enemyHealth.HP <= hpMax * 0.5f && bool21) {
            audiosou.Play();
            bool2 = true;
            bool21 = false;
        }
        if (bool2) {
            JiNeng2();
        }
    }
    void JiNeng1()
    {
        lineRender.SetPosition(0, lineRender.transform.position);
        navMesh.speed = 0;
        enemyBoosMove.boolAgent = false;
        // boolJG limits the sound and the line endpoint to the first frame of a dash. The line
        // start still follows the boss on every frame.
        if (boolJG == false)
        {
            audiosou.Play();

            lineRender.SetPosition(1, player.position);
            lineRender.enabled = true;
            boolJG = true;
        }
        EnemymeshRender.material.color = Color.red;
        timer11 += Time.deltaTime;
        // For the first 0.3 s the boss stays frozen and tinted. After that it moves 80 units/s
        // along its own facing, and JiNeng1FH is scheduled on each of those frames.
        if (timer11 >= 0.3f)
        {
            lineRender.enabled = false;
            gameObject.transform.Translate(Vector3.forward * 80f * Time.deltaTime);
            Invoke("JiNeng1FH", 0.3f);
        }
    }

    void JiNeng1FH() {
        EnemymeshRender.material.color = materiala.color;
        // Setting timer to zero below lengqueJN is what stops Randon from calling JiNeng1.
        timer = 0;
        timer11 = 0;
        boolJG = false;
        navMesh.speed = speed;
        enemyBoosMove.boolAgent = true;
    }

    void JiNeng2()//发射两颗子弹
    {
        // Until daBOOS is set, nothing happens here, and bool2 stays true so this check repeats
        // every frame.
        if (daBOOS)
        {
            EnemymeshRender.material.color = Color.black;
            timer2 += Time.deltaTime;
            if (timer2 >= 1f)
            {
                // The offsets are along world x, not the boss's rotation.
                Instantiate(zi1, new Vector3(transform.position.x + 3, transform.position.y, transform.position.z), transform.rotation);
                Instantiate(zi2, new Vector3(transform.position.x - 3, transform.position.y, transform.position.z), transform.rotation);
                timer2 = 0;
                bool2 = false;
                bool21 = false;
            }
        }
    }
}
