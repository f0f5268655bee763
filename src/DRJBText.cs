/*
 * Shows a text built from a string and a number 3 units above the player, with the Animator "Play"
 * flag set. After 0.4 seconds it hides the text by moving it 1000 units higher and clearing the
 * flag. The static reference, player and animator are only assigned 1.5 seconds after Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class DRJBText : MonoBehaviour
{
    private Transform player;
    public static DRJBText dRJBText;
    Animator anim;
    void Awake()
    {
        Invoke("ZhiXing", 1.5f);
    }

    void ZhiXing()
    {
        dRJBText = this;
        player = GameObject.FindGameObjectWithTag("Player").transform;
        transform.position = new Vector3(player.position.x, player.position.y + 1000, player.position.z);
        anim = GetComponent<Animator>();
    }

    public void JBXS(int b,string a)
    {
        // String concatenation puts the number after the text; for example, a "x" and b 5 give
        // "x5".
        GetComponent<Text>().text = a + b;
        anim.SetBool("Play", true);
        gameObject.transform.position = new Vector3(player.position.x, player.position.y + 3, player.position.z);
        Invoke("JBLK", 0.4f);
    }

    public void JBLK()
    {
        gameObject.transform.position = new Vector3(player.position.x, player.position.y + 1000, player.position.z);
        anim.SetBool("Play", false);
    }
}
