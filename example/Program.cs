// The host's part: what Unity does when it loads the game, done in code. It builds the menu and, when
// Play asks for "Main", the front yard of the main scene, then plays a scripted minute through the
// engine stand-in's frame loop. Blank objects and clips stand for art and sound.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

class Program {
	/// <summary>
	/// parent?.transform passes null when no parent is given, which leaves the new object at the
	/// root.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, float x = 0, float y = 0, float z = 0) {
		var made = new GameObject(name);
		made.transform.parent = parent?.transform;
		made.transform.localPosition = new Vector3(x, y, z);
		return made;
	}

	/// <summary>
	/// The box is a cube of the given side; if either box in a touching pair is a trigger,
	/// Physics.Step sends OnTrigger messages, and otherwise OnCollision messages.
	/// </summary>
	static BoxCollider Box (GameObject owner, float size, bool trigger) {
		BoxCollider box = owner.AddComponent<BoxCollider>();
		box.size = new Vector3(size, size, size);
		box.isTrigger = trigger;
		return box;
	}

	static void Main () {
		// The single frame runs playgame's Start before player() is called directly.
		// SceneManager.Clear then empties the objects, input and levelAsked. Without that reset,
		// the loop below would never run, because it stops once levelAsked is not null.
		var menu = Make("Menu").AddComponent<playgame>();
		SceneManager.Frame();
		menu.player();
		Console.WriteLine("Menu: Play asks for scene " + SceneManager.levelAsked);
		SceneManager.Clear();

		GameObject floor = Make("Floor", null, 0, -1, 0);
		floor.tag = "Floor";
		// The layer-mask Raycast counts a collider only when the bit for its layer is set in the
		// mask.
		floor.layer = PlayerMove.layer;
		// The floor has no Rigidbody, so Physics.Step checks its pairs only against objects that
		// have one, such as the player.
		floor.AddComponent<BoxCollider>().size = new Vector3(1000, 2, 1000);

		GameObject player = Make("Player", null, 0, 10, -40);
		player.tag = "Player";
		Rigidbody body = player.AddComponent<Rigidbody>();
		// The floor spans y from -2 to 0 and this box spans y from 0 to 20. Overlap treats shared
		// faces as touching, so the player and floor meet from the first step, and
		// OnCollisionEnter is sent once because neither box is a trigger.
		player.AddComponent<BoxCollider>().size = new Vector3(6, 20, 6);
		var move = player.AddComponent<PlayerMove>();
		move.speed = 1;
		move.groundCheck = Make("GroundCheck", player, 0, -11, 0);
		var health = player.AddComponent<PlayerHealth1>();
		health.hp = 100;
		health.lives = 3;
		health.player = player;
		health.spawn = Make("Spawn", null, 0, 10, -40);
		health.Alive = Make("LivesText").AddComponent<Text>();
		health.HealthUI = Make("HealthBar").AddComponent<Image>();
		health.source = player.AddComponent<AudioSource>();
		var attack = player.AddComponent<PlayerAttack>();
		// Health and attack play through the same AudioSource.
		attack.source = health.source;
		attack.gunPosition = Make("GunPosition", player, 2, 0, 4).transform;
		attack.delayTime = 0.2f;
		attack.ammoT = Make("AmmoText").AddComponent<Text>();
		attack.AmmoUI = Make("AmmoBar").AddComponent<Image>();
		// The bullet is an inactive trigger prefab; only its clones run.
		attack.ammoprefab = Prefab("Bullet", "Ammo", 1, true);
		var bullet = attack.ammoprefab.AddComponent<AmmoMovement>();
		bullet.speed = 100;
		bullet.aliveTime = 2;
		bullet.damage = 5;

		GameObject camera = Make("Main Camera", player);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		var look = camera.AddComponent<MouseLook>();
		look.player = player;
		look.playerHead = Make("Head", player, 0, 8, 0);
		look.playerRightArm = Make("RightArm", player, 2, 6, 0);
		var display = camera.AddComponent<Display>();
		display.START1 = Make("START1", null, 0, 10, -20);
		display.START2 = Make("StartSign");
		display.START3 = Make("START2");
		display.END1 = Make("END1");
		display.END2 = Make("END2");
		display.UIST = Make("StartText");
		display.UIHE = Make("ObjectiveText");
		display.UIED = Make("EndText");
		display.EumT = Make("EnemyCount").AddComponent<Text>();
		display.Story = Make("Story").AddComponent<Text>();
		display.source = camera.AddComponent<AudioSource>();

		// START1's trigger box spans z from -23 to -17. The player's box starts at z -43 to -37,
		// so the player must move before the two meet.
		Box(display.START1, 6, true);
		var start = display.START1.AddComponent<START1>();
		start.Mcamera = camera;
		GameObject demon = Demon();
		Transform[] places = new Transform[6];
		for (int i = 0; i < 6; i++) {
			// For i from 0 to 5 this gives x = -50, -30, -10, 10, 30 and 50, all at z 150. Each
			// spawner is given the inactive demon prefab.
			places[i] = Make("Spawner" + i, null, -50 + 20 * i, 10, 150).transform;
			places[i].gameObject.AddComponent<spawnEnemy>().enemyPrefab = demon;
		}
		start.spawnPlace = places[0];
		start.spawnPlace2 = places[1];
		start.spawnPlace3 = places[2];
		start.spawnPlace4 = places[3];
		start.spawnPlace5 = places[4];
		start.spawnPlace6 = places[5];

		// The scripted minute: walk into START1, stop, then hold the fire button facing the spawners, until
		// the minute is over or the scripts ask for another scene.
		Input.axes["Vertical"] = 1;
		// At the default 0.02 s per frame, 3000 frames is one minute of unscaled time.
		for (int frame = 1; frame <= 3000 && SceneManager.levelAsked == null; frame++) {
			// The branch runs once, because it sets Vertical to 0. Input.Press keeps "mouse 0"
			// held for every later frame, while GetMouseButtonDown is true only during the next
			// frame.
			if (display.START && Input.axes["Vertical"] == 1) {
				Input.axes["Vertical"] = 0;
				// The floor's friction, which the stand-in leaves out, stops the player.
				body.velocity = Vector3.zero;
				Input.Press("mouse 0");
			}
			SceneManager.Frame();

			// This prints every 50 frames, which is one line per second at 0.02 s per frame.
			if (frame % 50 == 0)
				Console.WriteLine($"{frame / 50,2}s  enemies alive {Display.Enum,2}  kills {Display.Cnum,2}  hp {health.hp,3}  lives {health.lives}  ammo {attack.ammo:0.0}");
		}
		Console.WriteLine("Scene asked for at the end: " + (SceneManager.levelAsked ?? "none"));
	}

	static GameObject Prefab (string name, string tag, float size, bool trigger) {
		// Prefab objects are inactive, so SceneManager.Active skips them. The Rigidbody lets
		// Physics.Step test their clones against boxes that have no body.
		GameObject prefab = Make(name);
		prefab.tag = tag;
		prefab.SetActive(false);
		prefab.AddComponent<Rigidbody>();
		Box(prefab, size, trigger);
		return prefab;
	}

	// A demon as its prefab holds it: children 0 (where its Enemy2 appears), 1 (its body, facing
	// back, which EnemyShoot fires against) and 2 (its health bar).
	static GameObject Demon () {
		// Both health scripts are handed this one inactive particle object.
		GameObject particle = Make("Particle");
		particle.SetActive(false);

		GameObject shot = Prefab("EnemyAmmo", "Untagged", 1, true);
		var enemyAmmo = shot.AddComponent<EnemyAmmo>();
		enemyAmmo.damage = 2;
		enemyAmmo.aliveTime = 3;

		GameObject imp = Prefab("Enemy2", "Enemy2", 6, true);
		var chase = imp.AddComponent<Enemy2>();
		chase.source = imp.AddComponent<AudioSource>();
		chase.moveSpeed2 = 15;
		var impHealth = imp.AddComponent<Enemy2Health>();
		impHealth.source = chase.source;
		impHealth.health = Make("HealthBar", imp).AddComponent<Slider>();
		impHealth.particle = particle;

		// The demon's box is not a trigger, so when it meets another box that is not a trigger,
		// the two exchange collision messages.
		GameObject demon = Prefab("Enemy1", "Enemy1", 10, false);
		var hunt = demon.AddComponent<EnemyMove>();
		hunt.source = demon.AddComponent<AudioSource>();
		hunt.range = 250;
		hunt.moveSpeed1 = 30;
		hunt.turn = 2;
		hunt.damage = 2;
		var shoot = demon.AddComponent<EnemyShoot>();
		shoot.ammoPrefab = shot;
		shoot.shootDelay = 1.5f;
		// These three Make calls create, in order, the children 0, 1 and 2 described in the
		// comment above Demon, so their order must stay as it is.
		shoot.shootPoint = Make("Enemy2Spawn", demon, 0, 0, 6).transform;
		Make("Body", demon).transform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
		var demonHealth = demon.AddComponent<Enemy1Health>();
		demonHealth.hp = 10;
		demonHealth.source = hunt.source;
		demonHealth.health = Make("HealthBar", demon).AddComponent<Slider>();
		demonHealth.enemy2P = imp;
		demonHealth.particle = particle;
		return demon;
	}
}
