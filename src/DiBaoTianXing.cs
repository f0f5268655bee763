/*
 * Short-lived trap zone. Every Enemy staying in its trigger is snapped to the zone's position. Two
 * seconds after Start it spawns effict if PlayerSkill.JiNengDengJi is at least 6, then destroys
 * itself.
 */
using UnityEngine;
using UnityEngine.AI;

public class DiBaoTianXing : MonoBehaviour
{
    
    public GameObject effict;
    private PlayerSkill playerSkill;
    int timer = 2;
    void Awake()
    {
        playerSkill = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerSkill>();
    }

    void Start()
    {
        Invoke("SC",timer);
    }
    
    void OnTriggerStay(Collider col)
    {
        if(col.tag == "Enemy")
        {
            // Snapping on every physics step while the enemy overlaps holds it at the center until
            // the zone is destroyed.
            col.transform.position = gameObject.transform.position;
        }
    }


    void SC()
    {
        if(playerSkill.JiNengDengJi >= 6)
        {
            Instantiate(effict, transform.position, transform.rotation);
        }

        Destroy(gameObject);
    }
}
