/*
 * Plays effects through a static instance: audioClip 1 to 3 on this object's AudioSource at set
 * volumes, cutting off any clip still playing there, and a second source for HuiFuNengLiang0.
 */
using UnityEngine;

public class ChangJingMusicQiTa : MonoBehaviour
{
    public static ChangJingMusicQiTa changJingMusicQiTa;

    public AudioSource audioSou;

    public AudioSource andioQiHuanzidan;

    public AudioClip[] audioClip;

    void Awake()
    {
        changJingMusicQiTa = this;
        // Overwrites any source set in the Inspector with this object's own AudioSource.
        audioSou = this.gameObject.GetComponent<AudioSource>();
    }

    //²¥·Å»Ö¸´ÄÜÁ¿ÒôÀÖ
    public void HuiFuNengLiang0()
    {
        andioQiHuanzidan.Play();
    }

    //²¥·Å·É»ú·É¹ýÒôÀÖ
    public void FeiJiFeiGuo1()
    {
        audioSou.volume = 0.3f;
        audioSou.clip = audioClip[1];
        audioSou.Play();
    }

    //·É»úĞ¡Ğ§¹û»¹Ñª
    public void HuiFuXueLiang()
    {
        audioSou.volume = 0.6f;
        audioSou.clip = audioClip[2];
        audioSou.Play();
    }

    //·É»úËÀÍö
    public void SiWang()
    {
        audioSou.volume = 1f;
        audioSou.clip = audioClip[3];
        audioSou.Play();
    }
}
