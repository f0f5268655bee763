/*
 * After waiting one frame, gives each rigidbody with a collider within 10 times the multiplier of
 * this position a single impulse explosion force, scaled by the ParticleSystemMultiplier on the
 * same object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class ExplosionPhysicsForce : MonoBehaviour
    {
        public float explosionForce = 4;
        
        
        private IEnumerator Start()
        {
            // wait one frame because some explosions instantiate debris which should then
            // be pushed by physics force
            yield return null;

            // Requires a ParticleSystemMultiplier here; with multiplier 2 the radius is 20, the
            // force 2 * explosionForce and the upward modifier 2.
            float multiplier = GetComponent<ParticleSystemMultiplier>().multiplier;
            float r = 10 * multiplier;
            var cols = Physics.OverlapSphere(transform.position, r);
            var rigidbodies = new List<Rigidbody>();
            foreach (var col in cols)
            {
                // A rigidbody with several colliders is pushed once, not once per collider.
                if (col.attachedRigidbody != null && !rigidbodies.Contains(col.attachedRigidbody))
                {
                    rigidbodies.Add(col.attachedRigidbody);
                }
            }
            foreach (var rb in rigidbodies)
            {
                rb.AddExplosionForce(explosionForce * multiplier, transform.position, r, 1 * multiplier, ForceMode.Impulse);
            }
        }
    }
}
