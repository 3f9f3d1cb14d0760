/*
 * Covers the firing scripts, with bullet prefabs tagged "Ammo" and counted by tag. It tests
 * PlayerAttack's fire delay, refill and empty sound, PlayerATT on both buttons, and SpawnAmmo with
 * HoldGun. It also tests AmmoMovement damaging enemies and CreditKill on a sign.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Shooting and bullets.
public class ShootingTests : SceneTest {
	static PlayerAttack Gunner () {
		GameObject player = Make("Player");
		var attack = player.AddComponent<PlayerAttack>();
		attack.source = player.AddComponent<AudioSource>();
		attack.emptySound = new AudioClip();
		// The prefab is inactive, and Unity's tag lookups skip inactive objects, so Count("Ammo")
		// sees only fired clones.
		attack.ammoprefab = Prefab("Bullet", "Ammo");
		attack.gunPosition = Make("Gun", new Vector3(0, 0, 2)).transform;
		attack.delayTime = 0.05f;
		attack.ammoT = player.AddComponent<Text>();
		attack.AmmoUI = player.AddComponent<Image>();
		return attack;
	}

	[Fact]
	public void PlayerAttackFiresAfterItsDelayAndTheAmmoFollows () {
		PlayerAttack attack = Gunner();
		Input.Press("mouse 0");
		Run(0.04f);
		// With delayTime 0.05, nothing is fired 0.04 s after the press; by 0.06 s one bullet sits
		// at the gun's position.
		Assert.Equal(0, Count("Ammo"));
		Run(0.02f);
		GameObject bullet = GameObject.FindGameObjectWithTag("Ammo");
		Assert.Equal(new Vector3(0, 0, 2), bullet.transform.position);
		Assert.Equal(99.05f, attack.ammo, 3);
		Input.Release("mouse 0");
		float before = attack.ammo;
		Run(0.02f);
		Assert.Equal(before.ToString(), attack.ammoT.text);
		// The text shows the ammo value as it is, and the bar's x scale is ammo over 100 times
		// 0.381749.
		Assert.Equal(before / 100 * 0.381749f, attack.AmmoUI.transform.localScale.x, 5);
		Assert.Equal(1, Count("Ammo"));
	}

	[Fact]
	public void AmmoRefillsToOneHundredAndTheRightButtonBlocksFiring () {
		PlayerAttack attack = Gunner();
		Run(0.1f);
		Assert.Equal(100.05f, attack.ammo, 3);
		attack.ammo = 50;
		Run(0.2f);
		// Refill runs at 2.5 a second here: 50 becomes 50.5 in 0.2 s.
		Assert.Equal(50.5f, attack.ammo, 3);
		Input.Press("mouse 1");
		Run(0.02f);
		Input.Press("mouse 0");
		Run(0.2f);
		Assert.Equal(0, Count("Ammo"));
		// Holding the right button blocks firing but refills faster: 50.5 to 53.25 over 0.22 s is
		// 12.5 a second.
		Assert.Equal(53.25f, attack.ammo, 3);
		Input.Release("mouse 1");
		attack.ammo = -1;
		// Ammo below zero fires nothing and plays the empty sound.
		Run(0.2f);
		Assert.Equal(0, Count("Ammo"));
		Assert.Contains(attack.emptySound, attack.source.oneShots);
	}

	[Fact]
	public void PlayerATTFiresFromBothButtonsWithTheirOwnDelays () {
		GameObject player = Make("Player");
		var att = player.AddComponent<PlayerATT>();
		att.source = player.AddComponent<AudioSource>();
		att.projectile = Prefab("Bullet", "Ammo");
		att.gunPosition = player.transform;
		att.delayTime = 0.1f;
		Input.Press("mouse 1");
		Run(0.3f);
		Assert.Equal(998, att.ammo);
		Input.Release("mouse 1");
		Input.Press("mouse 0");
		Run(0.3f);
		Assert.Equal(997, att.ammo);
		// Three bullets in all come from the two 0.3 s holds. The ammo reads 998 after the right
		// button and 997 after the left.
		Assert.Equal(3, Count("Ammo"));
	}

	[Fact]
	public void SpawnAmmoFiresOnceAClickAndHoldGunTiltsWhileHeld () {
		GameObject gun = Make("Gun");
		gun.AddComponent<SpawnAmmo>().ammoPrefab = Prefab("Bullet", "Ammo");
		gun.AddComponent<HoldGun>();
		Input.Press("mouse 0");
		Run(0.1f);
		// Holding the button for 0.1 s spawns a single bullet while the gun is tilted to 90.
		// Releasing sets the tilt back to 0, and a new press spawns the second bullet.
		Assert.Equal(1, Count("Ammo"));
		Assert.Equal(90, gun.transform.localEulerAngles.x, 1);
		Input.Release("mouse 0");
		Run(0.02f);
		Assert.Equal(0, gun.transform.localEulerAngles.x, 3);
		Input.Press("mouse 0");
		Run(0.02f);
		Assert.Equal(2, Count("Ammo"));
	}

	static GameObject Target (string tag, Vector3 position) {
		GameObject enemy = Make(tag, position, tag);
		Box(enemy, 2);
		return enemy;
	}

	[Fact]
	public void BulletsHurtTheFirstEnemyAndGo () {
		var one = Target("Enemy1", new Vector3(0, 0, 5)).AddComponent<Enemy1Health>();
		one.hp = 10;
		one.health = one.gameObject.AddComponent<Slider>();
		var two = Target("Enemy2", new Vector3(10, 0, 5)).AddComponent<Enemy2Health>();
		two.health = two.gameObject.AddComponent<Slider>();
		Target("Enemy1", new Vector3(20, 0, 5));
		GameObject prefab = Prefab("Bullet", "Ammo");
		Box(prefab, 1, true);
		prefab.AddComponent<Rigidbody>();
		var movement = prefab.AddComponent<AmmoMovement>();
		movement.speed = 50;
		movement.damage = 3;
		movement.aliveTime = 0.5f;
		// Three clones start at x 0, 10 and 20, each 5 units short of a target along z.
		var bullets = new[] { 0, 10, 20 }.Select(x => (GameObject)Object.Instantiate(prefab, new Vector3(x, 0, 0), Quaternion.identity)).ToArray();
		Run(0.2f);
		// Both health scripts lose the damage of 3, taking the first from 10 to 7, and the two
		// bullets that hit them are destroyed.
		Assert.Equal(7, one.hp);
		Assert.Equal(7, two.hp);
		Assert.False(bullets[0]);
		Assert.False(bullets[1]);
		// The bullet that met the bare Enemy1 survives, and goes only after its aliveTime of 0.5
		// has passed.
		Assert.True(bullets[2]);
		Run(0.4f);
		Assert.False(bullets[2]);
	}

	[Fact]
	public void ASignFallsOnceWhenAmmoHitsIt () {
		GameObject sign = Make("Sign");
		Box(sign, 2);
		var kill = sign.AddComponent<CreditKill>();
		kill.source = sign.AddComponent<AudioSource>();
		kill.voiceSound = new AudioClip();
		kill.animator = sign.AddComponent<Animator>();
		kill.destroyTime = 1;
		Mover("Rock", new Vector3(0, 0, -3), new Vector3(0, 0, 50));
		// Only objects tagged "Ammo" start the fall; the "Rock" passes without effect.
		Run(0.1f);
		Assert.False(kill.animator.GetBool("Fall"));
		Mover("Ammo", new Vector3(0, 0, -3), new Vector3(0, 0, 50));
		Mover("Ammo", new Vector3(0, 0, -6), new Vector3(0, 0, 50));
		Run(0.2f);
		Assert.True(kill.animator.GetBool("Fall"));
		Assert.Equal(new[] { kill.voiceSound }, kill.source.oneShots);
		// Two ammo hits give one voice clip. The first ammo, 1.5 units from the sign's face at
		// speed 50, hits about 0.03 s in. A destroyTime of 1 from then falls between the checks at
		// 0.9 s and 1.1 s.
		Run(0.7f);
		Assert.True(sign);
		Run(0.2f);
		Assert.False(sign);
	}
}
