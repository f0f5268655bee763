/*
 * Moves a world-space status Text above a given position and then, 0.8 seconds later, parks it
 * 1000 units above the player to hide it. The static reference and the player lookup are only set
 * in ZhiXing, 1.5 seconds after Awake, so dRBUFF is null until then.
 */
using UnityEngine;
using UnityEngine.UI;

public class DRBUFF : MonoBehaviour
{
    public static DRBUFF dRBUFF;
    private Transform player;
    void Awake()
    {
        Invoke("ZhiXing", 1.5f);
    }

    void ZhiXing()
    {
        dRBUFF = this;
        player = GameObject.FindGameObjectWithTag("Player").transform;
        gameObject.transform.position = new Vector3(player.transform.position.x, player.transform.position.y + 1000, player.transform.position.z);
    }

    public void DRZTXS(string str, Vector3 enemy,float y)
    {
        gameObject.GetComponent<Text>().text = str;
        // The y argument sets the height above the given position; for example, y 2 over an enemy
        // at height 1 places the text at height 3.
        gameObject.transform.position = new Vector3(enemy.x, enemy.y + y, enemy.z);
        Invoke("DRZTLK", 0.8f);
    }

    void DRZTLK()
    {
        gameObject.transform.position = new Vector3(player.transform.position.x, player.transform.position.y + 1000, player.transform.position.z);
    }
}
