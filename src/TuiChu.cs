/*
 * Button handlers that quit the application or hide the Tuichu panel.
 */
using UnityEngine;

public class TuiChu : MonoBehaviour
{
    public GameObject Tuichu;
    public void TuiChuGame()
    {
        Application.Quit();
    }
    public void FanHui()
    {
        Tuichu.SetActive(false);
    }
}
