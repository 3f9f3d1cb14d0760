/*
 * Plays both stages through the Display on the camera. Stepping on a START marker turns on its six
 * spawners and the objective text. Display.Cnum reaching the count ends the stage with a story
 * line, and EndTargeTri opens the way to the second marker.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stages.
public class StageTests : SceneTest {
	// Six spawners on the marker's fields, set as the scene sets them.
	static spawnEnemy[] Spawners (MonoBehaviour marker, GameObject camera) {
		Box(marker.gameObject, 2, true);
		var spawners = new spawnEnemy[6];
		for (int i = 0; i < 6; i++) {
			spawners[i] = Make("Spawner").AddComponent<spawnEnemy>();
			spawners[i].enemyPrefab = Prefab("Demon");
			// Reflection fills spawnPlace for the first spawner and spawnPlace2 to spawnPlace6 for
			// the rest, so each marker type needs fields with exactly those names.
			marker.GetType().GetField(i == 0 ? "spawnPlace" : "spawnPlace" + (i + 1)).SetValue(marker, spawners[i].transform);
		}
		// Mcamera is found the same way and gets the camera holding the Display.
		marker.GetType().GetField("Mcamera").SetValue(marker, camera);
		return spawners;
	}

	[Fact]
	public void StagesStartAndEndWithTheKills () {
		GameObject camera = Make("Camera");
		var display = camera.AddComponent<Display>();
		display.source = camera.AddComponent<AudioSource>();
		display.EumT = camera.AddComponent<Text>();
		display.Story = Make("Story").AddComponent<Text>();
		display.Voice7 = new AudioClip();
		display.Voice8 = new AudioClip();
		display.START1 = Make("START1");
		display.START2 = Make("StartSign");
		display.START3 = Make("START2", new Vector3(100, 0, 0));
		display.END1 = Make("END1");
		display.END2 = Make("END2");
		display.UIST = Make("StartText");
		display.UIHE = Make("ObjectiveText");
		display.UIED = Make("EndText");
		spawnEnemy[] first = Spawners(display.START1.AddComponent<START1>(), camera);
		spawnEnemy[] second = Spawners(display.START3.AddComponent<START2>(), camera);
		var target = Make("EndTarget", new Vector3(200, 0, 0)).AddComponent<EndTargeTri>();
		Box(target.gameObject, 2, true);
		target.Mcamera = camera;
		target.Door = Make("Door");
		GameObject player = Mover("Player", new Vector3(0, 0, -50), Vector3.zero);
		Run(0.02f);
		Assert.True(display.UIST.activeSelf);
		// The second marker's object, named "START2", is switched off in the first step while the
		// start text shows.
		Assert.False(display.START3.activeSelf);

		player.transform.position = Vector3.zero;
		Run(0.1f);
		Assert.All(first, s => Assert.True(s.canSpawnEnemy));
		Assert.DoesNotContain(second, s => s.canSpawnEnemy);
		Assert.False(display.START1.activeSelf);
		Assert.False(display.UIST.activeSelf);
		Assert.True(display.UIHE.activeSelf);
		Assert.Equal("48", display.EumT.text);

		Display.Cnum = 48;
		Run(0.02f);
		Assert.True(display.END1.activeSelf);
		Assert.False(display.END2.activeSelf);
		// Setting Cnum to 48 ends the first stage at once: END1 shows, END2 does not, and Cnum
		// resets to 0.
		Assert.Equal(0, Display.Cnum);
		Assert.StartsWith("You have defeated all the demons", display.Story.text);
		Run(7.9f);
		Assert.True(display.UIED.activeSelf);
		Assert.NotEmpty(display.Story.text);
		Run(0.2f);
		// The story line stays up for about 8 s: it is present at 7.9 s and empty by 8.1 s.
		Assert.Empty(display.Story.text);

		player.transform.position = new Vector3(200, 0, 0);
		Run(0.02f);
		// Reaching the end target at x 200 reactivates the second marker, destroys the door and
		// hides END1.
		Assert.True(display.START3.activeSelf);
		Assert.False(target.Door);
		Assert.False(display.END1.activeSelf);
		Assert.True(display.UIST.activeSelf);

		player.transform.position = new Vector3(100, 0, 0);
		Run(0.02f);
		Assert.All(second, s => Assert.True(s.canSpawnEnemy));
		Assert.False(display.START3.activeSelf);
		Assert.True(display.UIHE.activeSelf);
		// Two demons die in one frame and take the count from 47 past 48.
		Display.Cnum = 47;
		Enemy2Health[] pair = { EnemyTests.Imp(), EnemyTests.Imp() };
		Run(0.02f);
		pair[0].hp = pair[1].hp = 0;
		Run(0.04f);
		Assert.True(display.END2.activeSelf);
		Assert.StartsWith("Congratulations!", display.Story.text);
		// Across the whole test the source played Voice7, then Voice8, and nothing else.
		Assert.Equal(new[] { display.Voice7, display.Voice8 }, display.source.oneShots);
	}
}
