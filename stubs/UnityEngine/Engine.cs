// Stand-in for the Unity engine's runtime: not the engine, only what the scripts call, plus the
// frame runner that plays the engine's part and the input a level or a test feeds in.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public static class Time {
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}

	public static class Screen {
		public static int width = 1920;
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Input {
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<string> released = new HashSet<string>();

		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
		public static bool GetButtonUp(string buttonName) { return released.Contains(buttonName); }

		// Fed by the level or a test: where an axis stands, and a button released this frame.
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
		public static void ReleaseButton(string buttonName) { released.Add(buttonName); }
	}

	public static class Application {
		public static int loadedLevel { get { return SceneManager.GetActiveScene().buildIndex; } }
		public static void LoadLevel(int index) { SceneManager.Load(new Scene { buildIndex = index }); }
		public static void LoadLevel(string name) { SceneManager.Load(new Scene { buildIndex = -1, name = name }); }
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	// Plays the engine's part: runs one frame of the level.
	public static class FrameRunner {
		public static void RunFrame(float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (GameObject go in SceneManager.objects.ToArray()) {
				foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray()) {
					if (b.enabled && go.activeInHierarchy && go.components.Contains(b) && SceneManager.objects.Contains(go)) b.Tick();
				}
			}
			Input.released.Clear();
		}
	}
}

namespace UnityEngine.SceneManagement {
	public struct Scene {
		public int buildIndex;
		public string name;
	}

	// No scene files exist here: loading a level makes it current and clears the objects.
	public static class SceneManager {
		static Scene active;
		internal static readonly List<GameObject> objects = new List<GameObject>();

		public static Scene GetActiveScene() { return active; }

		internal static void Load(Scene scene) {
			active = scene;
			objects.Clear();
		}
	}
}
