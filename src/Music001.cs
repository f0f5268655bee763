using UnityEngine;

/// <summary>
/// 菜单音效: click, close and level-up clips on this object's AudioSource.
/// </summary>
public class Music001 : MonoBehaviour
{
    public static Music001 music001;
    public AudioSource audioSou;
    public AudioClip[] audioClip;

    void Awake()
    {
        music001 = this;
        audioSou = GetComponent<AudioSource>();
    }

    //点击
    public void DianJi0()
    {
        audioSou.clip = audioClip[0];
        audioSou.Play();
    }

    //关闭
    public void GuanBi1()
    {
        audioSou.clip = audioClip[1];
        audioSou.Play();
    }

    //升级
    public void ShengJi2()
    {
        audioSou.clip = audioClip[2];
        audioSou.Play();
    }
}
