using System;
using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class FireLight : MonoBehaviour
    {
        private float m_Rnd;
        private Light m_Light;
        private bool m_Burning = true;
       
        // Use this for initialization
        void Start()
        {
            // A random offset into the noise keeps several fires from flickering in step.
            m_Rnd = UnityEngine.Random.value*100;
            m_Light = GetComponent<Light>();
        }


        // Update is called once per frame
        void Update()
        {
            // PerlinNoise stays roughly within 0 to 1, so intensity stays within about 0 to 2.
            if (m_Burning)
            {
                // rapidly changing multi-octave noise to flicker the fire:
                m_Light.intensity = 2*Mathf.PerlinNoise(m_Rnd + Time.time, m_Rnd + 1 + Time.time*1);

                // slight position movement based on perlin noise
                float t = Time.time*2;
                // Subtracting 0.5 centres the jitter; each axis uses its own noise offsets, so the
                // axes move independently.
                float xpos = Mathf.PerlinNoise(m_Rnd + t, m_Rnd + 1 + t) - 0.5f;
                float ypos = Mathf.PerlinNoise(m_Rnd + 2 + t, m_Rnd + 3 + t) - 0.5f;
                float zpos = Mathf.PerlinNoise(m_Rnd + 4 + t, m_Rnd + 5 + t) - 0.5f;
                // This overwrites localPosition every frame, keeping the light near one unit above
                // the parent.
                transform.localPosition = Vector3.up + new Vector3(xpos, ypos, zpos)*1;
            }
        }


        /// <summary>
        /// The light stays where it last moved. Calling this before Start throws.
        /// </summary>
        public void Extinguish()
        {
            m_Burning = false;
            m_Light.enabled = false;
        }
    }
}
