/*
 * Checks the kitchen: PlayerEnter2 makes Door1 solid once the player crosses its zone. Kitchen
 * marks the hostage saved and removes Door1 only after both listed Demons are destroyed.
 */
using UnityEngine;
using Xunit;

// The hostage.
public class KitchenTests : SceneTest {
	[Fact]
	public void Door1ShutsBehindThePlayerAndGoesOnceTheKitchenIsEmpty () {
		GameObject hostage = Make("Hostage");
		var saved = hostage.AddComponent<Hostage>();
		GameObject door1 = Make("Door1", new Vector3(0, 0, 10));
		BoxCollider doorBox = Box(door1, 2, true);
		GameObject zone = Make("Zone");
		Box(zone, 2, true);
		var enter = zone.AddComponent<PlayerEnter2>();
		enter.door1 = door1;
		enter.hostage = hostage;
		var kitchen = Make("Kitchen").AddComponent<Kitchen>();
		kitchen.hostage = hostage;
		kitchen.enemies = new[] { Make("Demon"), Make("Demon") };
		Mover("Player", Vector3.zero, new Vector3(0, 0, 50));
		Run(0.1f);
		// After 0.1 s of the player crossing the zone, Door1's collider is no longer a trigger.
		Assert.False(doorBox.isTrigger);

		Object.Destroy(kitchen.enemies[1]);
		Run(0.1f);
		Assert.False(saved.isSaved);
		Assert.True(door1);
		Object.Destroy(kitchen.enemies[0]);
		Run(0.1f);
		Assert.True(saved.isSaved);
		Assert.False(door1);
	}
}
