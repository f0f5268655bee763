/*
 * Explosion that destroys itself 1 second after Awake. Each time a Player enters its trigger
 * during that second, the player takes 20 damage.
 */
using UnityEngine;
using UnityEngine.AI;

public class DiLeiTeXiao : MonoBehaviour
{
    void Awake()
    {
        Destroy(gameObject, 1f);
    }

    void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Player")
        {
            col.gameObject.GetComponent<PlayerHeath>().TakeDemage(20);
        }
    }
}
