using System;
using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class SmokeParticles : MonoBehaviour
    {
        public AudioClip[] extinguishSounds;
        
        // Use this for initialization
        private void Start()
        {
            // The integer Range excludes its max, so the index is always valid; an empty array
            // throws.
            var audioSource = GetComponent<AudioSource>();

            // select a random clip from the array, and play it
            audioSource.clip = extinguishSounds[UnityEngine.Random.Range(0, extinguishSounds.Length)];
            audioSource.Play();
        }
    }
}
