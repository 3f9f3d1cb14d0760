/*
 * Drives PlayerHealth1 and healthitem through Hurtable players and stepped frames. It covers
 * respawn and game over, the low-health warning, enemy damage, and a health item that either heals
 * or only shows its notice.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The player's health and the health item.
public class HealthTests : SceneTest {
	[Fact]
	public void PlayerRespawnsWithALifeLessThenAsksForGameOver () {
		GameObject player = Make("Player", new Vector3(10, 0, 0), "Player");
		PlayerHealth1 health = Hurtable(player, 50);
		health.lives = 1;
		health.spawn = Make("Spawn", new Vector3(0, 0, -50));
		health.death = new AudioClip();
		Run(0.02f);
		// The bar's x scale is asserted as hp over 100 times 0.381749, so 50 hp gives 0.5 ×
		// 0.381749.
		Assert.Equal(0.5f * 0.381749f, health.HealthUI.transform.localScale.x, 5);
		Assert.Equal("LIVES: 1", health.Alive.text);
		// With one life left, dropping to 0 hp respawns the player at the spawn point on a full
		// 100 hp. It also spends the life and plays the death clip once, without asking for a
		// scene.
		health.hp = 0;
		Run(0.02f);
		Assert.Equal(new Vector3(0, 0, -50), player.transform.position);
		Assert.Equal(100, health.hp);
		Assert.Equal("LIVES: 0", health.Alive.text);
		Assert.Equal(new[] { health.death }, health.source.oneShots);
		Assert.Null(SceneManager.levelAsked);
		// A second death with no lives left asks for "gameover".
		health.hp = -5;
		Run(0.02f);
		Assert.Equal("gameover", SceneManager.levelAsked);
	}

	[Fact]
	public void LowHealthWarnsEveryTwoSecondsAndAnEnemy2Costs10 () {
		PlayerHealth1 health = Hurtable(Mover("Player", Vector3.zero, Vector3.zero), 30);
		health.lowHealth = new AudioClip();
		Mover("Enemy2", new Vector3(0, 0, 3), new Vector3(0, 0, -50), 1, true);
		Mover("Enemy1", new Vector3(0, 0, -3), new Vector3(0, 0, 50), 1, true);
		Run(0.1f);
		// Only the Enemy2 contact is charged: 30 drops to 20, while the Enemy1 crossing from the
		// other side costs nothing.
		Assert.Equal(20, health.hp);
		Run(4.1f);
		Assert.Equal(new[] { health.lowHealth, health.lowHealth }, health.source.oneShots.FindAll(c => c == health.lowHealth));
	}

	static healthitem Item (Vector3 position) {
		GameObject item = Make("Health", position);
		Box(item, 1);
		var heal = item.AddComponent<healthitem>();
		heal.source = item.AddComponent<AudioSource>();
		heal.healthtext = item.AddComponent<Text>();
		return heal;
	}

	[Fact]
	public void HealthItemHealsUpToOneHundredOrShowsItsNotice () {
		healthitem low = Item(new Vector3(0, 0, 2)), high = Item(new Vector3(20, 0, 2));
		// The 85 hp player walks into the item 2 units ahead and ends at 100. The 95 hp player on
		// the same path at x 20 stays at 95, and its item is kept and shows text that clears
		// within 3 seconds.
		PlayerHealth1 hurt = Hurtable(Mover("Player", Vector3.zero, new Vector3(0, 0, 20)), 85);
		PlayerHealth1 fit = Hurtable(Mover("Player", new Vector3(20, 0, 0), new Vector3(0, 0, 20)), 95);
		Run(0.1f);
		Assert.Equal(100, hurt.hp);
		Assert.False(low);
		Assert.Equal(95, fit.hp);
		Assert.True(high);
		Assert.StartsWith("This item restores health", high.healthtext.text);
		Run(3);
		Assert.Empty(high.healthtext.text);
	}
}
