using UnityEngine;
using Xunit;

// The engine's state is static: tests run one at a time, each on a fresh level.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Level {
	protected Level() {
		Application.LoadLevel(0);
		PlayerPrefs.DeleteAll();
	}

	// An object of the level with one component, as the editor would place it.
	protected static T Add<T>(string name = "GameObject") where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}

	protected static void Near(Vector3 expected, Vector3 actual) {
		Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected + ", got " + actual);
	}

	protected static void Frames(int count, float seconds) {
		for (int i = 0; i < count; i++) FrameRunner.RunFrame(seconds);
	}
}
