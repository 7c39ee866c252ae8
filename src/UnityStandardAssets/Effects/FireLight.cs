using System;
using UnityEngine;
using Random = UnityEngine.Random;

namespace UnityStandardAssets.Effects
{
    public class FireLight : MonoBehaviour
    {
        // An example script of how to make a light on something like a
        // fireball flicker and wander while it burns, and go out when extinguished.
        // - light's intensity varies with Perlin noise over time
        // - m_Rnd offsets the noise so that lights do not flicker in step

        private float m_Rnd;
        private Light m_Light;
        private bool m_Burning = true;

        private void Start()
        {
            // A random offset from 0 to 100 keeps several lights from flickering in step.
            m_Rnd = Random.value*100;
            m_Light = GetComponent<Light>();
        }

        private void Update()
        {
            if (m_Burning)
            {
                // Perlin noise is about 0 to 1, so intensity runs about 0 to 2.
                m_Light.intensity = 2.0f*Mathf.PerlinNoise(m_Rnd + Time.time, m_Rnd + 1.0f + Time.time*1.0f);
                // Each axis samples at its own offsets and twice the intensity's rate; subtracting
                // 0.5 centres the wander on zero.
                float x = Mathf.PerlinNoise(m_Rnd + Time.time*2f, m_Rnd + 1.0f + Time.time*2f)-0.5f;
				float y = Mathf.PerlinNoise(m_Rnd + 2.0f + Time.time*2f, m_Rnd + 3.0f + Time.time*2f)-0.5f;
                float z = Mathf.PerlinNoise(m_Rnd + 4.0f + Time.time*2f, m_Rnd + 5.0f + Time.time*2f)-0.5f;
                // localPosition is overwritten each frame: one unit above the parent, plus about
                // half a unit each way.
                transform.localPosition = Vector3.up + new Vector3(x, y, z)*1f;
            }
        }

        public void Extinguish()
        {
            // Update then stops moving the light, and nothing here sets it burning again.
            m_Burning = false;
            m_Light.enabled = false;
        }
    }
}
