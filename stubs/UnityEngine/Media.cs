// Stand-in for the Unity engine's particles, lights, cameras, animation, navigation and audio: not
// the engine, only what the scripts call, keeping what a run needs to read.
using System.Collections.Generic;

namespace UnityEngine {
	public class ParticleSystem : Component {
		public float startSize = 1;
		public float startSpeed = 5;
		public float startLifetime = 5;
		public bool enableEmission = true;
		public bool isPlaying;

		// No particles are simulated here, so there are none to clear.
		public void Clear() { }
		public void Play() { isPlaying = true; }
	}

	public class Light : Behaviour {
		public float intensity = 1;
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60;
	}

	public class Animation : Behaviour {
		string playing;

		public void Play(string animation) { playing = animation; }
		public bool IsPlaying(string animation) { return playing == animation; }
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
	}

	public class NavMeshAgent : Behaviour {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float pitch = 1;
		public bool isPlaying;
		// The last one-shot played, and the last clip played at a point in the world.
		public AudioClip shotClip;
		public float shotVolume;
		public static AudioClip pointClip;

		public void Play() { isPlaying = clip != null; }

		public void PlayOneShot(AudioClip clip, float volumeScale) {
			shotClip = clip;
			shotVolume = volumeScale;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { pointClip = clip; }
	}
}
