using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// While boolAgent is set, the boss's agent chases the player.
/// </summary>
public class EnemyBoosMove : MonoBehaviour
{
    public bool boolAgent = true;
    private NavMeshAgent navMesh;
    private Transform player;

    void Awake()
    {
        navMesh = GetComponent<NavMeshAgent>();
        player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    void Update()
    {
        if (boolAgent)
        {
            navMesh.SetDestination(player.position);
        }
    }
}
