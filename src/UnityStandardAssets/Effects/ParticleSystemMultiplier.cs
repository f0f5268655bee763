using UnityEngine;

namespace UnityStandardAssets.Effects
{
    // Multiplies the size, speed, and lifetime of a particle system
    public class ParticleSystemMultiplier : MonoBehaviour
    {
        /// <summary>
        /// Applied once in Start; ExplosionPhysicsForce also reads it for its radius and force.
        /// </summary>
        public float multiplier = 1;

        // Use this for initialization
        private void Start()
        {
            var systems = GetComponentsInChildren<ParticleSystem>();
            foreach (var system in systems)
            {
                system.startSize = system.startSize*multiplier;
                system.startSpeed = system.startSpeed*multiplier;
                // Halfway between multiplier and 1: multiplier 3 gives lifetime times 2, and 0.5
                // gives times 0.75.
                system.startLifetime = system.startLifetime*Mathf.Lerp(multiplier, 1, 0.5f); // make the lifetime less perhaps
                // Clearing and replaying drops particles already emitted at the old settings.
                system.Clear();
                system.Play();
            }
        }       
    }
}
