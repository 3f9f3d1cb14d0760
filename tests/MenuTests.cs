/*
 * Calls the menu buttons directly and runs newfadescript and PlayerTriggerEnd, reading which scene
 * each one asked SceneManager for.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Menu and scene changes.
public class MenuTests : SceneTest {
	[Fact]
	public void ButtonsAndFadeAskForTheirScenes () {
		GameObject menu = Make("Menu");
		var buttons = menu.AddComponent<playgame>();
		buttons.player();
		Assert.Equal("Main", SceneManager.levelAsked);
		buttons.credits();
		Assert.Equal("tempcredits", SceneManager.levelAsked);
		// Cleared first so that the "tempcredits" read next comes from tempcredits.player and not
		// from the credits button.
		SceneManager.levelAsked = null;
		menu.AddComponent<tempcredits>().player();
		Assert.Equal("tempcredits", SceneManager.levelAsked);

		var fade = menu.AddComponent<newfadescript>();
		fade.source = menu.AddComponent<AudioSource>();
		fade.play = new AudioClip();
		SceneManager.levelAsked = null;
		fade.LoadNextLevel("credits");
		Assert.Equal(new[] { fade.play }, fade.source.oneShots);
		// The clip plays at once, but no scene is asked until between 0.9 and 1.1 s, and the one
		// asked is "Main".
		Run(0.9f);
		Assert.Null(SceneManager.levelAsked);
		Run(0.2f);
		Assert.Equal("Main", SceneManager.levelAsked);
	}

	[Fact]
	public void EndTriggerAsksForWinOnlyForThePlayer () {
		Box(Make("End")).gameObject.AddComponent<PlayerTriggerEnd>();
		GameObject other = Make("Crate", new Vector3(0, 0, 5));
		Box(other, 1, true);
		other.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, -50);
		// A solid End box sits at the origin. The untagged crate flying into it asks for nothing,
		// while the same flight tagged "Player" asks for "win".
		Run(0.2f);
		Assert.Null(SceneManager.levelAsked);

		GameObject player = Make("Player", new Vector3(0, 0, 5), "Player");
		Box(player, 1, true);
		player.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, -50);
		Run(0.2f);
		Assert.Equal("win", SceneManager.levelAsked);
	}
}
