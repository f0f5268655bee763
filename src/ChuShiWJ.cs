/*
 * Awake spawns the character stored under the jueSeXuanZe preference and sets its name label. It
 * then spawns a randomly chosen map, and two seconds later it activates chushichoujiang.
 */
using UnityEngine;
using UnityEngine.UI;
public class ChuShiWJ : MonoBehaviour {

    //初始武将

    public GameObject[] players;
    public GameObject[] diTu;

    public GameObject chushichoujiang;

    public Text IDText;
	void Awake () {


        // PlayerPrefs.GetInt returns 0 for a missing key, so with no saved choice players[0] is
        // spawned. Values other than 0, 1 or 2 spawn nothing.
        if (PlayerPrefs.GetInt("jueSeXuanZe") == 0)
        {
            Instantiate(players[0], new Vector3(0, 0, 0), transform.rotation);
            IDText.text = "白面者";
        }
           else if(PlayerPrefs.GetInt("jueSeXuanZe") == 1)
            {
            Instantiate(players[1], new Vector3(0, 0, 0), transform.rotation);
            IDText.text = "青面者";

        }
         else if (PlayerPrefs.GetInt("jueSeXuanZe") == 2)
        {
            Instantiate(players[2], new Vector3(0, 0, 0), transform.rotation);
            IDText.text = "绝境斗士";

        }

        int diTuXuanZe;


        // Random.Range with ints excludes the maximum, so the index runs from 0 to diTu.Length -
        // 1. Only indices 0 to 2 are spawned.
        diTuXuanZe = Random.Range(0, diTu.Length);

        if(diTuXuanZe == 0)
            Instantiate(diTu[0], gameObject.transform.position, gameObject.transform.rotation);
        else if (diTuXuanZe == 1)
            Instantiate(diTu[1], gameObject.transform.position, gameObject.transform.rotation);
        else if (diTuXuanZe == 2)
            Instantiate(diTu[2], gameObject.transform.position, gameObject.transform.rotation);


        // Invoke finds choujiangTrue by name, so renaming that method stops the call.
        Invoke("choujiangTrue", 2);

	}
    void choujiangTrue()
    {
        chushichoujiang.SetActive(true);
    }

}
