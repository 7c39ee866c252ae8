using System;
using UnityEngine;
using Random = UnityEngine.Random;

namespace UnityStandardAssets.Effects
{
    public class ExtinguishableParticleSystem : MonoBehaviour
    {
        // An example script of how to cause a particle system to extinguish.
        // simply calls enableEmission=false on the particle system
        // (attach to a fire balls etc)

        public float multiplier = 1f;

        ParticleSystem[]  m_Systems;

        private void Start() {
            // Systems are collected once here, so ones added later are not stopped, and Extinguish
            // before Start finds no array.
            m_Systems = GetComponentsInChildren<ParticleSystem>();
        }

        public void Extinguish()
        {
            foreach (ParticleSystem system in m_Systems) {
                // Only stops new particles; those already alive finish their lifetime.
                system.enableEmission = false;
            }
        }
    }
}
