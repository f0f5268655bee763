/*
 * Follows five units above the player and, while the enemy list is non-empty, fires a laser at its
 * first enemy every 0.3 seconds, dealing the damage value read from the player's health; the
 * object deactivates 2.1 seconds after each enable.
 */
using UnityEngine;

public class JiGuangGJ : MonoBehaviour
{
    private LineRenderer linrender;
    private float timer;
    private Transform player;
    private int JGGJ;
    private AudioSource audiosou;
    private PlayerHeath playerHeath;

    void Awake()
    {
        linrender = this.gameObject.GetComponent<LineRenderer>();
        player = GameObject.FindGameObjectWithTag("Player").transform;
        linrender.enabled = false;
        audiosou = this.GetComponent<AudioSource>();
        playerHeath = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHeath>();
    }

    private void OnEnable()
    {
        Invoke("FalseZiDan", 2.1f);
        // Damage is read once per enable, so later changes to the player's value apply only on the
        // next activation.
        JGGJ = playerHeath.GJjiGuangSH;
    }

    void Update()
    {
        this.gameObject.transform.position = Vector3.Lerp(this.gameObject.transform.position, new Vector3(player.position.x, player.position.y + 5, player.position.z), 10f * Time.deltaTime);

        if (jiancediren.jiancedirenJiaoBen.enemys.Count > 0)
        {
            timer += Time.deltaTime;
            if (timer >= 0.3f)
            {
                audiosou.Play();
                linrender.SetPosition(0, this.gameObject.transform.position);
                linrender.SetPosition(1, jiancediren.jiancedirenJiaoBen.enemys[0].transform.position);
                linrender.enabled = true;
                jiancediren.jiancedirenJiaoBen.enemys[0].GetComponent<EnemyHealth>().TakeDemage(JGGJ);
                timer = 0;

                // Hides the drawn beam 0.15 s after each shot, so it only flashes briefly.
                Invoke("JGXS", 0.15f);
            }
        }
    }

    void JGXS () {
		linrender.enabled = false;
    }

    void FalseZiDan()
    {
        this.gameObject.SetActive(false);
    }
}
