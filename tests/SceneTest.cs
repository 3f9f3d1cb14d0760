using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The host's part in the tests: each test starts from an empty scene and cleared statics, builds the
// objects its scripts look for, and runs frames through the stand-in's loop.
public abstract class SceneTest : IDisposable {
	readonly StringWriter errors = new StringWriter();

	protected SceneTest () {
		Console.SetError(errors);
		SceneManager.Clear();
		Display.Enum = 0;
		Display.Cnum = 0;
		healthitem.turnTextOn = false;
	}

	// A script's error, which the frame loop logs and passes over, fails the test.
	public void Dispose () {
		Assert.Equal("", errors.ToString());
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

	// Stands for a prefab: inactive, so only its active clones run.
	protected static GameObject Prefab (string name, string tag = "Untagged") {
		GameObject prefab = Make(name, default, tag);
		prefab.SetActive(false);
		return prefab;
	}

	protected static PlayerHealth1 Hurtable (GameObject player, float hp) {
		var health = player.AddComponent<PlayerHealth1>();
		health.hp = hp;
		health.player = player;
		health.Alive = player.AddComponent<UnityEngine.UI.Text>();
		health.HealthUI = player.AddComponent<UnityEngine.UI.Image>();
		health.source = player.AddComponent<AudioSource>();
		return health;
	}

	protected static GameObject Mover (string name, Vector3 position, Vector3 velocity, float size = 1, bool trigger = false) {
		GameObject mover = Make(name, position, name);
		Box(mover, size, trigger);
		mover.AddComponent<Rigidbody>().velocity = velocity;
		return mover;
	}

	protected static int Count (string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

	protected static void Run (float seconds) {
		for (int i = (int)Math.Round(seconds / Time.unscaledDeltaTime); i > 0; i--)
			SceneManager.Frame();
	}
}
