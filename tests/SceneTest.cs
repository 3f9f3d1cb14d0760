using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The host's part in the tests: each test starts from an empty scene and cleared statics, builds the
// objects its scripts look for, and runs frames through the stand-in's loop.
public abstract class SceneTest {
	protected SceneTest () {
		SceneManager.Clear();
		Time.unscaledDeltaTime = 0.02f;
		Display.Enum = 0;
		Display.Cnum = 0;
		healthitem.turnTextOn = false;
	}

	protected static GameObject Make (string name, Vector3 position = default, string tag = "Untagged") {
		var made = new GameObject(name) { tag = tag };
		made.transform.position = position;
		return made;
	}

	protected static BoxCollider Box (GameObject owner, float size = 1, bool trigger = false) {
		BoxCollider box = owner.AddComponent<BoxCollider>();
		box.size = new Vector3(size, size, size);
		box.isTrigger = trigger;
		return box;
	}

	protected static void Run (float seconds) {
		for (int i = (int)Math.Round(seconds / Time.unscaledDeltaTime); i > 0; i--)
			SceneManager.Frame();
	}
}
