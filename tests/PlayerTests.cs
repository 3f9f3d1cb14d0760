/*
 * Builds PlayerMove walkers with a rigidbody and a ground check 1.5 units below. It checks axis
 * movement against the facing, jumping only off a floor on PlayerMove.layer, and MouseLook turning
 * and pitching. It also checks PlayerLookAt turning a moving player toward the mouse ray.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Moving, jumping and looking.
public class PlayerTests : SceneTest {
	static PlayerMove Walker (Vector3 position) {
		GameObject player = Make("Player", position, "Player");
		player.AddComponent<Rigidbody>();
		var move = player.AddComponent<PlayerMove>();
		move.speed = 1;
		move.groundCheck = Make("GroundCheck", position + new Vector3(0, -1.5f, 0));
		move.groundCheck.transform.parent = player.transform;
		return move;
	}

	static void Floor (int layer) {
		GameObject floor = Make("Floor", new Vector3(0, -1, 0));
		floor.layer = layer;
		// A 100 by 1 by 100 slab whose top is at y -0.5, under a Walker standing at the origin.
		floor.AddComponent<BoxCollider>().size = new Vector3(100, 1, 100);
	}

	[Fact]
	public void AxesPushAlongTheFacingAndTheKeywordGoes () {
		PlayerMove move = Walker(Vector3.zero);
		move.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
		Make("Keyword");
		Input.axes["Vertical"] = 1;
		Input.axes["Horizontal"] = 1;
		Run(0.02f);
		Vector3 velocity = move.GetComponent<Rigidbody>().velocity;
		// Yawed 90°, forward is +x and right is -z. Both axes at 1 give (1, 0, -1), normalised to
		// (0.7071, 0, -0.7071) at speed 1.
		Assert.Equal(0.7071f, velocity.x, 3);
		Assert.Equal(-0.7071f, velocity.z, 3);
		Assert.False(move.isNotMoved);
		Assert.NotNull(GameObject.Find("Keyword"));
		Input.axes["Vertical"] = 0;
		Input.axes["Horizontal"] = 0;
		Run(0.02f);
		// Once both axes drop to 0, the "Keyword" object is destroyed and isNotMoved is set.
		Assert.Null(GameObject.Find("Keyword"));
		Assert.True(move.isNotMoved);
	}

	[Fact]
	public void JumpsOnlyOverALayerEightFloor () {
		Floor(PlayerMove.layer);
		PlayerMove grounded = Walker(Vector3.zero);
		PlayerMove flying = Walker(new Vector3(10, 5, 0));
		Input.Press("space");
		Run(0.04f);
		Assert.Equal(grounded.jumpSpeed, grounded.GetComponent<Rigidbody>().velocity.y);
		// Only the grounded walker gets jumpSpeed upward; the one at y 5 keeps 0.
		Assert.Equal(0, flying.GetComponent<Rigidbody>().velocity.y);

		// Clear empties the scene mid-test so the same check runs again with the floor on layer 0,
		// where no ground is found and no jump happens.
		SceneManager.Clear();
		Floor(0);
		PlayerMove other = Walker(Vector3.zero);
		Input.Press("space");
		Run(0.04f);
		Assert.False(other.isGround);
		Assert.Equal(0, other.GetComponent<Rigidbody>().velocity.y);
	}

	[Fact]
	public void MouseTurnsThePlayerAndPitchesTheCamera () {
		GameObject player = Make("Player");
		GameObject camera = Make("Camera");
		camera.transform.parent = player.transform;
		var look = camera.AddComponent<MouseLook>();
		look.player = player;
		look.playerHead = Make("Head");
		look.playerRightArm = Make("Arm");
		Input.axes["Mouse X"] = 2;
		Input.axes["Mouse Y"] = 4;
		Run(0.04f);
		Assert.Equal(20, player.transform.rotation.eulerAngles.y, 3);
		Assert.Equal(10, camera.transform.localPosition.y, 3);
		// Unity reports euler angles from 0 to 360, so 330 is a pitch of -30. The head and arm
		// take the same pitch as the camera.
		Assert.Equal(330, camera.transform.localEulerAngles.x, 3);
		Assert.Equal(330, look.playerHead.transform.localEulerAngles.x, 3);
		Assert.Equal(330, look.playerRightArm.transform.localEulerAngles.x, 3);
		Input.axes["Mouse Y"] = -20;
		Run(0.02f);
		Assert.Equal(66, camera.transform.localPosition.y, 3);
		// A negative Mouse Y step moves the pitch to 10 and the camera's local height from 10 to
		// 66.
		Assert.Equal(10, camera.transform.localEulerAngles.x, 3);
	}

	[Fact]
	public void AMovingPlayerTurnsTowardTheMouse () {
		PlayerMove move = Walker(Vector3.zero);
		move.speed = 0;
		move.gameObject.AddComponent<PlayerLookAt>();
		GameObject camera = Make("Camera", default, "MainCamera");
		camera.AddComponent<Camera>();
		camera.transform.parent = move.transform;
		Make("Wall", new Vector3(30, 0, 40)).AddComponent<BoxCollider>().size = new Vector3(20, 20, 20);
		Input.mousePosition = new Vector3(800, 300, 0);
		Run(0.02f);
		// Standing still, the player keeps yaw 0 even with the mouse over the wall.
		Assert.Equal(0, move.transform.rotation.eulerAngles.y, 3);
		Input.axes["Vertical"] = 1;
		Run(0.02f);
		Assert.Equal(37.59f, move.transform.rotation.eulerAngles.y, 1);
		// From a camera above and behind, the player faces the point that the ray hits.
		camera.transform.parent = null;
		camera.transform.position = new Vector3(0, 10, -10);
		camera.transform.rotation = Quaternion.Euler(new Vector3(45, 0, 0));
		Make("Ground", new Vector3(0, -0.5f, 0)).AddComponent<BoxCollider>().size = new Vector3(200, 1, 200);
		Run(0.02f);
		// With ground now under the camera's ray, the player swings round to face +x.
		Assert.Equal(90, move.transform.rotation.eulerAngles.y, 1);
	}
}
