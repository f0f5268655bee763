/*
 * Switches this object's AudioSource between music0 clips 0 and 1 or stops it, reached through a
 * static field set in Awake.
 */
using UnityEngine;

public class ChangJingMusic : MonoBehaviour
{
    public static ChangJingMusic changJingMusic;

    [HideInInspector]
    public AudioSource audioSou;

    public AudioClip[] music0;

    void Awake()
    {
        changJingMusic = this;
        audioSou = GetComponent<AudioSource>();
    }

    public void QieHuan1()
    {
        // Needs at least two clips; Play starts the new clip from the beginning.
        audioSou.clip = music0[1];
        audioSou.Play();
    }

    public void QieHuan0()
    {
        audioSou.clip = music0[0];
        audioSou.Play();
    }

    public void Stopaudio()
    {
        audioSou.Stop();
    }

    public void ShouShang2()
    {
    }
}
