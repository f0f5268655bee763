/*
 * Drives a cannon enemy. Every frame its head looks at the player and the NavMeshAgent retargets
 * the player's current position. Once timer passes 4 seconds, the whole body also faces the player
 * and a shell from the ChuShiEnemyDaPaoZiDan pool is launched from the muzzle every 0.6 seconds.
 * OnEnable resets timer, so a reused cannon waits again before firing.
 */
using UnityEngine;
using UnityEngine.AI;

public class DaPaoGongJi : MonoBehaviour
{
    public Transform head;

    private Transform player;
    private float timer;
    private float timerGJ;
    public GameObject zidan;
    public Transform zidankou;
    private NavMeshAgent navMesh;
    void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
        navMesh = GetComponent<NavMeshAgent>();

    }

    void OnEnable()
    {
        timer = 0;
    }

    void PDMove()
    {
        head.LookAt(player);
        // Setting the destination every frame keeps the agent following the player as they move.
        navMesh.SetDestination(player.transform.position);
    }

    void Update()
    {
        PDMove();

        timer += Time.deltaTime;
        // After the first 4 seconds of each life, the cannon faces the player and fires every 0.6
        // seconds.
        if (timer >= 4)
        {
            gameObject.transform.LookAt(player);
            timerGJ += Time.deltaTime;
            if (timerGJ >= 0.6f)
            {
                // The public zidan field is overwritten with the pooled shell. It is null when
                // that pool is exhausted and locked, in which case no shot is fired but the
                // interval still restarts.
                zidan = ChuShiEnemyDaPaoZiDan.chushiEnemyDaPaoZiDan.GetPooledObjectDaPaoZiDan();
                if (zidan != null)
                {
                    zidan.SetActive(true);
                    zidan.transform.position = zidankou.transform.position;
                    zidan.transform.rotation = zidankou.transform.rotation;
                }
                timerGJ = 0;
            }

        }
    }
}
