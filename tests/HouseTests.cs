/*
 * Exercises the house scripts. EnterHouse with a Fader darkens the screen and turns off the
 * player's controls before asking for level "1". levelmusic swaps music and the spawner's place
 * while a player is at the door. OpenSideDoor sets its animator flag from the player's position,
 * and PlayerEnter1 and PassBackYard open a way through.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Into the house.
public class HouseTests : SceneTest {
	/// <summary>
	/// Points the player, head and right-arm fields all at one head object, which is enough for a
	/// MouseLook on any owner.
	/// </summary>
	static MouseLook Look (GameObject owner, GameObject head) {
		var look = owner.AddComponent<MouseLook>();
		look.player = head;
		look.playerHead = head;
		look.playerRightArm = head;
		return look;
	}

	[Fact]
	public void EnteringTheHouseFadesToBlackAsksForLevelOneAndFadingToClearGivesTheControlsBack () {
		GameObject player = Mover("Player", new Vector3(0, 0, -10), Vector3.zero);
		// Renamed to lowercase "player" while Mover has already set its tag to "Player".
		player.name = "player";
		GameObject head = Make("Head");
		MouseLook playerLook = Look(player, head);
		var move = player.AddComponent<PlayerMove>();
		move.groundCheck = head;
		GameObject camera = Make("Camera", default, "MainCamera");
		camera.AddComponent<Camera>();
		MouseLook cameraLook = Look(camera, head);
		GameObject fader = Make("Fader");
		var image = fader.AddComponent<Image>();
		image.color = Color.clear;
		var fade = fader.AddComponent<Fader>();
		fade.fadeSpeed = 10;
		fade.timer = 0.2f;
		GameObject house = Make("House");
		Box(house, 2, true);
		var enter = house.AddComponent<EnterHouse>();
		enter.fader = fader;
		Run(0.02f);
		// The player starts 10 units off and is moved onto the house's size 2 trigger at the
		// origin only after the first step.
		player.transform.position = Vector3.zero;
		Run(0.02f);
		// One step inside turns off both MouseLook scripts and PlayerMove and leaves the fade only
		// part way to black.
		Assert.False(playerLook.enabled);
		Assert.False(cameraLook.enabled);
		Assert.False(move.enabled);
		Assert.InRange(image.color.a, 0.1f, 0.9f);
		Run(0.4f);
		// 0.4 s after entering no level is asked yet. 0.2 s later level "1" is asked, the image is
		// fully black and fadeToBlack is cleared.
		Assert.Null(SceneManager.levelAsked);
		Run(0.2f);
		Assert.Equal("1", SceneManager.levelAsked);
		Assert.Equal(1, image.color.a);
		Assert.False(enter.fadeToBlack);

		// fadeToClear is set by hand here. One second of it turns the three disabled scripts back
		// on, brings the image to 0 alpha and sets isClear.
		enter.fadeToClear = true;
		Run(1);
		Assert.True(playerLook.enabled);
		Assert.True(cameraLook.enabled);
		Assert.True(move.enabled);
		Assert.Equal(0, image.color.a);
		Assert.True(enter.isClear);
		Assert.False(enter.fadeToClear);
	}

	[Fact]
	public void TheDoorSwapsMusicAndSpawnerAndShutsForThreeSeconds () {
		GameObject door = Make("Door");
		BoxCollider box = Box(door, 2);
		var music = door.AddComponent<levelmusic>();
		music.source = door.AddComponent<AudioSource>();
		music.source2 = door.AddComponent<AudioSource>();
		music.leveloutside = new AudioClip();
		music.levelinside = new AudioClip();
		music.ambiance = new AudioClip();
		music.spawner = Make("Spawner");
		music.spawn1 = Make("Outside", new Vector3(1, 0, 0));
		music.spawn2 = Make("Inside", new Vector3(2, 0, 0));
		Run(0.02f);
		Assert.Equal(music.leveloutside, music.source.clip);
		Assert.True(music.source.isPlaying);
		// A still player appears inside the door's solid size 2 box at the origin.
		Mover("Player", Vector3.zero, Vector3.zero);
		Run(0.02f);
		Assert.Equal(music.levelinside, music.source.clip);
		Assert.False(music.source2.isPlaying);
		Assert.Equal(new Vector3(2, 0, 0), music.spawner.transform.position);
		// After 2.9 s the door's collider is still off and isInside holds. 0.2 s more brings back
		// the outside track, plays the ambiance on source2 and returns the spawner to spawn1.
		Run(2.9f);
		Assert.False(box.enabled);
		Assert.True(music.isInside);
		Run(0.2f);
		Assert.False(music.isInside);
		Assert.Equal(music.leveloutside, music.source.clip);
		Assert.Equal(music.ambiance, music.source2.clip);
		Assert.True(music.source2.isPlaying);
		Assert.Equal(new Vector3(1, 0, 0), music.spawner.transform.position);
	}

	[Fact]
	public void TheSideDoorOpensWhilePlayerIsNear () {
		GameObject door = Make("SideDoor");
		var animator = door.AddComponent<Animator>();
		door.AddComponent<OpenSideDoor>();
		Make("enter");
		GameObject player = Make("player", new Vector3(20, 0, 0));
		Box(player, 2);
		Run(0.02f);
		Assert.False(animator.GetBool("OpenDoor"));
		Assert.NotNull(GameObject.Find("enter"));
		// With the door at the origin, "OpenDoor" is set at (9, 0, 5), about 10.3 units away, and
		// the "enter" object is destroyed. Back at 20 units the flag is cleared.
		player.transform.position = new Vector3(9, 0, 5);
		Run(0.02f);
		Assert.True(animator.GetBool("OpenDoor"));
		Assert.Null(GameObject.Find("enter"));
		player.transform.position = new Vector3(20, 0, 0);
		Run(0.02f);
		Assert.False(animator.GetBool("OpenDoor"));
	}

	[Fact]
	public void ADoorLetsThePlayerThroughAndTheBackYardPassGoesWithItsDoors () {
		GameObject door = Make("Door", new Vector3(0, 0, 2));
		BoxCollider solid = Box(door, 2);
		door.AddComponent<PlayerEnter1>();
		// A trigger player crosses from z -2 toward the solid door at z 2. Within 0.1 s the door's
		// collider becomes a trigger.
		Box(Mover("Player", new Vector3(0, 0, -2), new Vector3(0, 0, 50)), 2, true);
		Run(0.1f);
		Assert.True(solid.isTrigger);

		var pass = Make("Pass").AddComponent<PassBackYard>();
		pass.doors = new[] { door, Make("Gate") };
		// The pass object survives losing the first door and is destroyed once the gate, the last
		// in its list, is gone too.
		Object.Destroy(door);
		Run(0.04f);
		Assert.True(pass);
		Object.Destroy(pass.doors[1]);
		Run(0.04f);
		Assert.False(pass);
	}
}
