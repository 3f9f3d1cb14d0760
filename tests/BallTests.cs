/*
 * Builds small scenes with the SceneTest helpers, advances them with Run and checks the state that
 * BallJump, DetectPlayerBall and DamageTextAnimation leave on transforms, rigidbodies and the
 * renderer.
 */
using UnityEngine;
using Xunit;

// Balls and damage numbers.
public class BallTests : SceneTest {
	static BallJump Ball (Vector3 position) {
		GameObject ball = Make("Ball", position, "ball");
		ball.AddComponent<Rigidbody>();
		var jump = ball.AddComponent<BallJump>();
		jump.skipForce = 5;
		jump.walkSpeed = 2;
		return jump;
	}

	[Fact]
	public void ABallBouncesOnlyOffAFloorBelowIt () {
		Make("Player", new Vector3(0, 0, 100), "Player");
		Make("Floor", new Vector3(0, -1, 0), "Floor").AddComponent<BoxCollider>().size = new Vector3(10, 2, 10);
		// The rock has the floor's box but is made without the "Floor" argument, and sits 50 along
		// x under the second ball, so only that tells the two cases apart.
		Make("Rock", new Vector3(50, -1, 0)).AddComponent<BoxCollider>().size = new Vector3(10, 2, 10);
		BallJump overFloor = Ball(new Vector3(0, 11, 0)), overRock = Ball(new Vector3(50, 11, 0));
		Run(0.02f);
		Assert.Equal(15, overFloor.GetComponent<Rigidbody>().velocity.y);
		Assert.Equal(0, overRock.GetComponent<Rigidbody>().velocity.y);
	}

	[Fact]
	public void BallsFollowThenCircleThePlayerOnceItStoodInTheDetector () {
		GameObject detector = Make("Detector", new Vector3(-240, 14, 100));
		Box(detector, 4, true);
		detector.AddComponent<DetectPlayerBall>();
		GameObject player = Mover("Player", new Vector3(-240, 14, 100), Vector3.zero);
		BallJump ball = Ball(new Vector3(0, 50, 0));
		Run(0.1f);
		Assert.Equal(BallJump.BallState.follow, ball.ballState);
		Assert.Equal(-240, ball.transform.position.x, 3);
		Assert.Equal(14, ball.transform.position.y, 3);
		Run(1);
		Assert.Equal(BallJump.BallState.circle, ball.ballState);
		Vector3 start = ball.transform.position;
		Assert.InRange(Vector3.Distance(start, player.transform.position), 18, 20.01f);
		Run(0.5f);
		// Half a circle later the ball should sit mirrored through the player at -240 and 100 in x
		// and z, so x + start.x = -480 and z + start.z = 200.
		Assert.Equal(-480 - start.x, ball.transform.position.x, 2);
		Assert.Equal(200 - start.z, ball.transform.position.z, 2);
		Assert.Equal(14, ball.transform.position.y, 3);
	}

	[Fact]
	public void DamageTextRisesFadesAndGoes () {
		GameObject text = Make("Damage");
		var render = text.AddComponent<SpriteRenderer>();
		var animation = text.AddComponent<DamageTextAnimation>();
		animation.speed = 2;
		animation.reduceAlpha = 2;
		Run(0.2f);
		// 0.4 is speed 2 times 0.2, and alpha 0.6 is the renderer's starting 1 less reduceAlpha 2
		// times 0.2; by 0.5 in all the alpha would reach 0, and the object is expected gone.
		Assert.Equal(0.4f, text.transform.position.y, 3);
		Assert.Equal(0.6f, render.color.a, 3);
		Run(0.3f);
		Assert.False(text);
	}
}
