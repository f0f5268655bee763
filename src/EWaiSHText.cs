/*
 * Shows "-" followed by a damage value beside an enemy, then after 0.25 seconds parks the text
 * 1000 units above the player to hide it. The static reference and the player are only set in ZX,
 * 1.5 seconds after Awake, so ewaiSHText is null until then.
 */
using UnityEngine;
using UnityEngine.UI;

public class EWaiSHText : MonoBehaviour
{
    private Transform player;
    public static EWaiSHText ewaiSHText;

    void Awake()
    {
        Invoke("ZX", 1.5f);
    }

    void ZX()
    {
        ewaiSHText = this;
        player = GameObject.FindGameObjectWithTag("Player").transform;
        gameObject.transform.position = new Vector3(player.transform.position.x, player.transform.position.y + 1000, player.transform.position.z);
    }

    public void DRSHXS(Vector3 enemy, float gj)
    {
        GetComponent<Text>().text = "-" + gj;
        // The text is offset 3 units along x and 2.5 units up from the enemy, so an enemy at (0,
        // 0, 0) gets it at (3, 2.5, 0).
        gameObject.transform.position = new Vector3(enemy.x + 3, enemy.y + 2.5f, enemy.z);
        Invoke("DRSHLK", 0.25f);
    }

    void DRSHLK()
    {
        gameObject.transform.position = new Vector3(player.transform.position.x, player.transform.position.y + 1000,player.transform.position.z);
    }
}
