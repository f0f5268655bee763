/*
 * Moves the player with an on-screen joystick, reading how far the stick handle sits from its
 * start point. Each axis counts only past 15 units, and both axes can apply in the same frame. The
 * Move animation follows the same threshold, and nothing moves once PlayerHeath reports zero
 * health.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 玩家移动类
/// </summary>
public class PlayerMove : MonoBehaviour
{
    private Animator anim;
    private GameObject dpad;
    public static UIjoysticks uiJoy;
    private PlayerHeath playerHeath;

    public float speed;
    /// <summary>
    /// Speed loaded for the chosen character; speedYuan keeps that starting value while
    /// PlayerHeath's boost changes speed.
    /// </summary>
    public float speedYuan;

    private void Awake ()
    {
        if (PlayerPrefs.GetInt("jueSeXuanZe") == 0)
        {
            speed = PlayerPrefs.GetFloat("speed");
        }
        if (PlayerPrefs.GetInt("jueSeXuanZe") == 1)
        {
            speed = PlayerPrefs.GetFloat("speed1");
        }
        if (PlayerPrefs.GetInt("jueSeXuanZe") == 2)
        {
            speed = PlayerPrefs.GetFloat("speed2");
        }
        speedYuan = speed;

        anim = GetComponent<Animator>();
        dpad = GameObject.Find("d-pad");
        uiJoy = dpad.GetComponent<UIjoysticks>();
        playerHeath = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHeath>();
    }

    private void Update ()
    {
        // Movement and animation stop updating once health reaches 0.
        if (playerHeath.hpXian > 0)
        {
            // The deadzone is 15 units on each axis; inside it the Move animation is off.
            if (uiJoy.transform.position.x - uiJoy.initPosition.x > 15 || uiJoy.transform.position.x - uiJoy.initPosition.x < -15 ||
                uiJoy.transform.position.y - uiJoy.initPosition.y > 15 || uiJoy.transform.position.y - uiJoy.initPosition.y < -15)
            {
                anim.SetBool("Move", true);
            }
            else
            {
                anim.SetBool("Move", false);
            }
            // The local axes are mirrored: stick right moves toward local -x, and stick up moves
            // toward local -z.
            if (uiJoy.transform.position.x - uiJoy.initPosition.x > 15)
            {
                transform.Translate(-new Vector3(1, 0, 0) * speed * Time.deltaTime);
            }
            if (uiJoy.transform.position.x - uiJoy.initPosition.x < -15)
            {
                transform.Translate(-new Vector3(-1, 0, 0) * speed * Time.deltaTime);
            }
            if (uiJoy.transform.position.y - uiJoy.initPosition.y > 15)
            {
                transform.Translate(-new Vector3(0, 0, 1) * speed * Time.deltaTime);
            }
            if (uiJoy.transform.position.y - uiJoy.initPosition.y < -15)
            {
                transform.Translate(-new Vector3(0, 0, -1) * speed * Time.deltaTime);
            }
        }
    }
}
