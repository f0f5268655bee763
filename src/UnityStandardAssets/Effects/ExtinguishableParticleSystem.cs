/*
 * Extinguish turns off emission on the particle systems here and in children, while particles
 * already emitted live out their lifetimes.
 */
using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class ExtinguishableParticleSystem : MonoBehaviour
    {
        private ParticleSystem[] m_Systems;
        public float multiplier = 1;

        void Start()
        {
            // Collected once at Start; children added later are not affected.
            m_Systems = GetComponentsInChildren<ParticleSystem>();
        }


        public void Extinguish()
        {
            foreach (ParticleSystem system in m_Systems)
            {
                var emission = system.emission;
                emission.enabled = false;
            }
        }
    }
}
