using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class ParticleSystemMultiplier : MonoBehaviour
    {
        // a simple script to scale the size, speed and lifetime of a particle system
        public float multiplier = 1;

        private void Start()
        {
            // This includes any system on this object itself.
            var systems = GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem system in systems)
            {
                system.startSize *= multiplier;
                system.startSpeed *= multiplier;
                // Lerp goes halfway toward 1: multiplier 3 gives lifetime times 2, and 0.5 gives
                // times 0.75.
                system.startLifetime *= Mathf.Lerp(multiplier, 1, 0.5f); // make the particles live longer when scaled up.
                // Restarting drops particles spawned at the old size and speed.
                system.Clear();
                system.Play();
            }
        }
    }
}
