// Replacement for the engine's standard-assets input manager (not served by any registry): it
// answers from the engine stand-in's input.
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput {
	public static class CrossPlatformInputManager {
		public static bool GetButtonUp(string name) { return Input.GetButtonUp(name); }
	}
}
