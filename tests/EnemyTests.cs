/*
 * Builds small scenes of a player, demons, imps, shots and spawners with the SceneTest helpers,
 * advances them with Run and checks movement, hit points, spawned copies and the static counts in
 * Display. Hunter and Imp give several tests the same set-up.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Demons that hunt, their deaths and counts.
public class EnemyTests : SceneTest {
	/// <summary>
	/// A demon with a size-2 box, a Rigidbody and an AudioSource handed to EnemyMove; the tests put
	/// the player at 20 (spotted) or at 50 and 100 (not) against range 30.
	/// </summary>
	static EnemyMove Hunter (Vector3 position, float range) {
		GameObject demon = Make("Demon", position, "Enemy1");
		Box(demon, 2);
		demon.AddComponent<Rigidbody>();
		var move = demon.AddComponent<EnemyMove>();
		move.source = demon.AddComponent<AudioSource>();
		move.range = range;
		move.moveSpeed1 = 30;
		move.turn = 0.1f;
		move.damage = 7;
		return move;
	}

	[Fact]
	public void EnemyMoveSpotsThePlayerChasesAndHurts () {
		GameObject player = Make("Player", default, "Player");
		Box(player, 2);
		PlayerHealth1 health = Hurtable(player, 100);
		EnemyMove move = Hunter(new Vector3(0, 0, 20), 30);
		Run(0.5f);
		Assert.True(move.spotPlayer);
		Assert.Equal(-1, move.transform.forward.z, 3);
		Assert.Equal(-23, move.GetComponent<Rigidbody>().velocity.z, 3);
		Assert.Equal(100, health.hp);
		Run(0.5f);
		// 93 is 100 less damage 7, so one hit is expected in the second half second.
		Assert.Equal(93, health.hp);
	}

	[Fact]
	public void EnemyMoveOutOfRangeTurnsAtRandomAndPushesOnEachTurn () {
		Box(Make("Player", new Vector3(0, 0, 50)), 2);
		EnemyMove move = Hunter(Vector3.zero, 30);
		Run(0.14f);
		Assert.False(move.spotPlayer);
		// The player is 50 away, beyond range 30; the expected velocity is moveSpeed1 30 along +z,
		// the forward of an unturned transform.
		Assert.Equal(new Vector3(0, 0, 30), move.GetComponent<Rigidbody>().velocity);
	}

	[Fact]
	public void EnemyShootFiresOnlyWhileThePlayerIsSeen () {
		GameObject player = Make("Player", new Vector3(0, 0, 100));
		Box(player, 2);
		EnemyMove move = Hunter(Vector3.zero, 30);
		move.turn = 100;
		var shoot = move.gameObject.AddComponent<EnemyShoot>();
		shoot.ammoPrefab = Prefab("Shot", "Shot");
		shoot.ammoPrefab.AddComponent<Rigidbody>();
		shoot.shootDelay = 0.1f;
		shoot.shootPoint = Make("ShootPoint", new Vector3(0, 0, 1)).transform;
		shoot.shootPoint.parent = move.transform;
		Make("Body").transform.parent = move.transform;
		// ShootPoint was parented first, so child 1 is Body, turned 180 degrees about y.
		move.transform.GetChild(1).localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
		Run(0.5f);
		Assert.Equal(0, Count("Shot"));
		player.transform.position = new Vector3(0, 0, -20);
		Run(0.3f);
		// Three shots in 0.3 seconds at shootDelay 0.1, once the player is 20 behind and inside
		// range 30.
		Assert.Equal(3, Count("Shot"));
		Assert.Equal(-20, GameObject.FindGameObjectWithTag("Shot").GetComponent<Rigidbody>().velocity.z, 3);
	}

	[Fact]
	public void EnemyAmmoHurtsThePlayerAndAWallRemovesIt () {
		PlayerHealth1 health = Hurtable(Mover("Player", Vector3.zero, Vector3.zero, 2), 100);
		Box(Make("Wall", new Vector3(0, 0, -10), "Wall"), 2);
		GameObject shot = Mover("Shot", new Vector3(0, 0, 5), new Vector3(0, 0, -50), 1, true);
		var ammo = shot.AddComponent<EnemyAmmo>();
		ammo.damage = 4;
		ammo.aliveTime = 5;
		ammo.hurtSound = new AudioClip();
		// A later shot that a wall removes at once leaves the first its own sound.
		Mover("Shot", new Vector3(0, 0, -9), Vector3.zero, 1, true).AddComponent<EnemyAmmo>().aliveTime = 5;
		Run(0.1f);
		Assert.Equal(96, health.hp);
		Assert.Equal(new[] { ammo.hurtSound }, shot.GetComponent<AudioSource>().oneShots);
		Assert.False(ammo);
		Assert.True(shot);
		shot.AddComponent<EnemyAmmo>().aliveTime = 5;
		Run(0.2f);
		// Given -50 along z, the shot goes from z 5 to -10, the wall's centre, in the 0.3 seconds
		// of both runs.
		Assert.False(shot);
		Assert.Equal(96, health.hp);
	}

	[Fact]
	public void Enemy2ClosesInOnThePlayer () {
		Make("Player", new Vector3(0, 0, 10));
		GameObject imp = Make("Imp", new Vector3(10, 0, 10));
		var chase = imp.AddComponent<Enemy2>();
		chase.source = imp.AddComponent<AudioSource>();
		chase.moveSpeed2 = 30;
		Run(0.1f);
		// Expects the imp to have come halfway along x, from 10 to 5, toward the player at 0.
		Assert.Equal(new Vector3(5, 0, 10), imp.transform.position);
	}

	[Fact]
	public void SpawnerMakesNumPlusOneEnemiesOnceEnabled () {
		var spawner = Make("Spawner", new Vector3(3, 0, 3)).AddComponent<spawnEnemy>();
		spawner.enemyPrefab = Prefab("Demon", "Enemy1");
		spawner.num = 2;
		Run(0.1f);
		Assert.Equal(0, Count("Enemy1"));
		spawner.canSpawnEnemy = true;
		Run(0.2f);
		// num 2 gives three demons, all at the spawner's position.
		Assert.Equal(3, Count("Enemy1"));
		Assert.Equal(6, Display.Enum);
		Assert.Equal(new Vector3(3, 0, 3), GameObject.FindGameObjectWithTag("Enemy1").transform.position);
	}

	[Fact]
	public void Enemy1DiesIntoOneEnemy2AndAParticle () {
		GameObject demon = Make("Demon", new Vector3(5, 0, 0));
		Make("Enemy2Spawn", new Vector3(5, 0, 2)).transform.parent = demon.transform;
		var health = demon.AddComponent<Enemy1Health>();
		health.hp = 3;
		health.source = demon.AddComponent<AudioSource>();
		health.health = demon.AddComponent<Slider>();
		health.enemy2P = Prefab("Imp", "Enemy2");
		health.particle = Prefab("Particle", "Particle");
		Display.Enum = 2;
		Run(0.02f);
		Assert.Equal(3, health.health.value);
		health.hp = 0;
		Run(0.1f);
		Assert.False(demon);
		// The imp takes the position of the Enemy2Spawn child, (5, 0, 2), and the particle that of
		// the demon.
		Assert.Equal(new Vector3(5, 0, 2), GameObject.FindGameObjectWithTag("Enemy2").transform.position);
		Assert.Equal(1, Count("Enemy2"));
		Assert.Equal(new Vector3(5, 0, 0), GameObject.FindGameObjectWithTag("Particle").transform.position);
		Assert.Equal(1, Display.Enum);
		Assert.Equal(1, Display.Cnum);
	}

	/// <summary>
	/// An imp at (0, 5, 0) with a Slider and a particle prefab; its death particle is expected 30
	/// higher, at (0, 35, 0).
	/// </summary>
	internal static Enemy2Health Imp () {
		GameObject imp = Make("Imp", new Vector3(0, 5, 0));
		var health = imp.AddComponent<Enemy2Health>();
		health.health = imp.AddComponent<Slider>();
		health.particle = Prefab("Particle", "Particle");
		return health;
	}

	[Fact]
	public void Enemy2DiesAtZeroHpOrAfterTwentySeconds () {
		Enemy2Health shot = Imp(), old = Imp();
		Run(0.02f);
		Assert.Equal(10, shot.hp);
		shot.hp = 0;
		Run(0.02f);
		Assert.False(shot);
		Assert.Equal(new Vector3(0, 35, 0), GameObject.FindGameObjectWithTag("Particle").transform.position);
		Run(19.8f);
		Assert.True(old);
		// The old imp outlives 19.84 seconds in all and is gone by 20.04, so it dies at twenty.
		Run(0.2f);
		Assert.False(old);
		Assert.Equal(-2, Display.Enum);
		Assert.Equal(2, Display.Cnum);
	}
}
