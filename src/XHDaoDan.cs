/*
 * Makes a projectile that drifts along its local right at 10 units/s for its first second. After
 * that it turns toward the player each frame and flies at 100 units/s. It spawns paoDanEffict and
 * destroys itself on touching the Player-tagged collider or on reaching y ≤ 0.
 */
using UnityEngine;
using UnityEngine.AI;
public class XHDaoDan : MonoBehaviour
{
    float timer;//计时
    float timer1;
    bool boola;
    GameObject player;
    public GameObject paoDanEffict;
    void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player");
    }
    void Update()
    {
        if (timer <= 1)
        {
            timer += Time.deltaTime;
        }
        if (timer <= 1 && boola == false)
        {
            gameObject.transform.Translate(Vector3.right * 10 * Time.deltaTime);
        }
        // Once timer passes 1 it stops growing, so boola latches true and homing never ends.
        if (timer > 1)
        {
            boola = true;
        }
        if (boola == true)
        {
            timer1 += Time.deltaTime;
            transform.LookAt(player.transform);
            transform.Translate(Vector3.forward * 100 * Time.deltaTime);
        }
        // Because homing follows the player, this ground check catches a projectile that dives
        // below the floor level.
        if (transform.position.y <= 0f)
        {
            Instantiate(paoDanEffict, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            Instantiate(paoDanEffict, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }
}
