/*
 * Shows an error message in the attached Text by activating its object, then hides it again 0.8
 * seconds later through Invoke.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;

public class CuoWuXianShi : MonoBehaviour
{
    public void CWXS(string cuowuxinxi)
    {
        GetComponent<Text>().text = cuowuxinxi;
        gameObject.SetActive(true);
        Invoke("CWLK", 0.8f);
    }

    void CWLK()
    {
        gameObject.SetActive(false);
    }
}
