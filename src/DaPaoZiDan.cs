/*
 * Drives a pooled cannon shell. On each activation it plays its sound and picks a landing point
 * near the player. Update eases it toward that point, and within 1 unit it places a pooled impact
 * effect there and deactivates itself. Touching a "gangti" collider deactivates the shell without
 * any effect.
 */
using UnityEngine;

public class DaPaoZiDan : MonoBehaviour
{
    public Vector3 playerNew;
    private Transform player;
    public GameObject effict;
    private DiRenShengCheng direnshengcheng;
    private AudioSource audiosou;
    void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
        audiosou = GetComponent<AudioSource>();
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "gangti")
        {
            gameObject.SetActive(false);
        }
    }
    void OnEnable()
    {
        audiosou.Play();
        // The integer overload of Random.Range excludes the upper bound, so each offset is between
        // -10 and 9.
        int px = Random.Range(-10, 10);
        int pz = Random.Range(-10, 10);
        // The target is fixed at activation, so later player movement does not steer the shell.
        playerNew = new Vector3(player.position.x + px, player.position.y, player.position.z + pz);
    }

    void Update()
    {
        // Lerp with factor 9 * deltaTime moves it a fraction of the remaining distance each frame,
        // about 15% at 60 fps, so the shell slows as it nears.
        gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, playerNew, 9 * Time.deltaTime);
        if(Vector3.Distance(gameObject.transform.position,playerNew) <= 1)
        {
            // The effect comes from the same pool owner as the shells and can be null when that
            // pool is locked and full.
            effict = ChuShiEnemyDaPaoZiDan.chushiEnemyDaPaoZiDan.GetPooledObjectDaPaoTeXiao();
            if (effict != null)
            {
                effict.SetActive(true);
                effict.transform.position = gameObject.transform.position;
                effict.transform.rotation = gameObject.transform.rotation;
            }
            FalseThis();
        }
    }

    void FalseThis()
    {
        gameObject.SetActive(false);
    }
}
