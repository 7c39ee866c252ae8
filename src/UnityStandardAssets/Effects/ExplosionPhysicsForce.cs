/*
 * Pushes nearby rigidbodies away once with an explosion impulse, scaled by the
 * ParticleSystemMultiplier on the same object. After one frame it collects the rigidbodies within
 * 10×multiplier of this position and applies a single impulse to each.
 */
using System;
using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class ExplosionPhysicsForce : MonoBehaviour
    {
        public float explosionForce = 4f;

        private System.Collections.IEnumerator Start()
        {
            // wait one frame because some explosions instantiate debris which should then
            // be pushed by physics force
            yield return null;

            float multiplier = GetComponent<ParticleSystemMultiplier>().multiplier;
            float r = 10*multiplier;
            var cols = Physics.OverlapSphere(transform.position, r);
            var rigidbodies = new System.Collections.Generic.List<Rigidbody>();
            foreach (var col in cols)
            {
                // Several colliders can share one Rigidbody, so each body is listed once; a body
                // with three colliders gets one impulse, not three.
                if (col.attachedRigidbody != null && !rigidbodies.Contains(col.attachedRigidbody))
                {
                    rigidbodies.Add(col.attachedRigidbody);
                }
            }
            foreach (var rb in rigidbodies)
            {
                rb.AddExplosionForce(explosionForce*multiplier, transform.position, r, 1*multiplier, ForceMode.Impulse);
            }
        }
    }
}
