/*
 * Makes a one-second knockback zone that shoves each touched enemy 15 units backward. Above skill
 * level 4 it also deals 10 damage and slows the enemy.
 */
using UnityEngine;
using UnityEngine.AI;
public class TanKai : MonoBehaviour
{
    int dengjiJN;
    private void Awake()
    {
        dengjiJN = PlayerPrefs.GetInt("jiNengDengjiJueSe2");
        Destroy(gameObject, 1f);
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Enemy")
        {
            if (dengjiJN > 4)
            {
                col.GetComponent<EnemyHealth>().TakeDemage(10);
                col.GetComponent<NavMeshAgent>().speed -= 2f;

            }
            col.transform.Translate(Vector3.back * 15);
        }
    }
}
