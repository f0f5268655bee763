/*
 * On-screen status message shared through a static reference. After a 1.5-second delay it
 * registers itself, then parks 1000 units above the player. ZTGXXS shows a message two units above
 * the player and parks it again after a given time.
 */
using UnityEngine;

public class ZTGXText : MonoBehaviour {
    public static ZTGXText zTGXText;  //静态单例对象
    private Transform player;

    private void Awake() {
        // The static reference stays unassigned until ZX runs, so callers such as Player2Skill.JN
        // must not call ZTGXXS before then.
        Invoke("ZX", 1.5f);
    }

    private void ZX() {
        zTGXText = this;  //静态对象指向当前脚本对象
        player = GameObject.FindGameObjectWithTag("Player").transform;
        gameObject.transform.position = new Vector3(player.transform.position.x, player.transform.position.y + 1000, player.transform.position.z);
    }

    private void ZTGXLK() {
        // Parking uses the player's position at this moment, pushed far above so the text is out
        // of view.
        gameObject.transform.position = new Vector3(player.transform.position.x, player.transform.position.y + 1000, player.transform.position.z);
    }

    //状态显示
    public void ZTGXXS(string str, float time) {
        gameObject.GetComponent<UnityEngine.UI.Text>().text = str;
        // The position is set once, so the message does not follow the player while shown.
        gameObject.transform.position = new Vector3(player.transform.position.x, player.transform.position.y + 2, player.transform.position.z);
        // Parks the text again time seconds after the latest message.
        CancelInvoke("ZTGXLK");
        Invoke("ZTGXLK", time);
    }
}
