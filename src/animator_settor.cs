/*
 * Holds the named Animator state at a normalized time, in edit mode too, to stagger animations.
 */
using UnityEngine;

/// <summary>
/// アニメーションの開始時間をずらす
/// </summary>
[ExecuteInEditMode]
public class animator_settor : MonoBehaviour
{
    public float time;
    public string name = string.Empty;

    void Start()
    {
        var anim = GetComponent<Animator>();
        if (null != anim && string.Empty != name)
        {
            anim.Play(name, -1, time);
            // Speed 0 freezes that pose instead of playing on.
            anim.speed = 0;
        }
    }
    
    void Update()
    {
    }
}
