/*
 * Counts elapsed time and, once it reaches 1 second, spawns prefab a at its own position and
 * rotation and destroys itself.
 */
using UnityEngine;

public class DiLeiBZ : MonoBehaviour
{
    float timer;
    public GameObject a;
    void Awake()
    {
        
    }

    void Start()
    {
        
    }

    void Update()
    {
        timer += Time.deltaTime;
        if (timer >= 1)
        {
            Instantiate(a, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }
}
