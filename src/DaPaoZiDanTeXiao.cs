/*
 * Impact effect of a cannon shell. On each enable it plays its sound and particles, picks a damage
 * value from DiRenShengCheng.nandu, and deactivates itself 0.7 seconds later. Any Player entering
 * the trigger while it is active takes that damage.
 */
using UnityEngine;

public class DaPaoZiDanTeXiao : MonoBehaviour
{
    private ParticleSystem texiao;
    private DiRenShengCheng direnshengcheng;
    private int GJ;
    private AudioSource audiosou;

    void Awake()
    {
        texiao = GetComponent<ParticleSystem>();
        direnshengcheng = GameObject.FindGameObjectWithTag("DiRenShengCheng").GetComponent<DiRenShengCheng>();
        audiosou = GetComponent<AudioSource>();
    }

    void OnEnable()
    {
        audiosou.Play();
        texiao.Play();
        // A nandu below 1 gives 5 damage, and any higher value gives 10.
        if (direnshengcheng.nandu < 1)
        {
            GJ = 5;
        }
        else if (direnshengcheng.nandu <4)
        {
            GJ = 10;
        }
        else
        {
            GJ = 10;
        }
        Invoke("FalseThis", 0.7f);
    }

    void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Player")
        {
            col.GetComponent<PlayerHeath>().TakeDemage(GJ);
        }
    }

    void FalseThis()
    {
        gameObject.SetActive(false);
    }

}
