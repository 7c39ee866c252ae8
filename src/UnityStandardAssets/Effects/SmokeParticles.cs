using System;
using UnityEngine;
using Random = UnityEngine.Random;

namespace UnityStandardAssets.Effects
{
    public class SmokeParticles : MonoBehaviour
    {
        // simple script to select and play one of the attached extinguish sounds randomly

        public AudioClip[] extinguishSounds;

        private void Start()
        {
            // The integer Range excludes its maximum, so any clip can be picked; an empty array
            // has no index to pick.
            GetComponent<AudioSource>().clip = extinguishSounds[Random.Range(0, extinguishSounds.Length)];
            GetComponent<AudioSource>().Play();
        }
    }
}
