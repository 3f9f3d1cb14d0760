using UnityEngine;

/// <summary>
/// Jumping ball with three states: bouncing in place, moving to the player, then circling the
/// player.
/// </summary>
public class BallJump : MonoBehaviour {
	public float speed;
	//to check ground
	Vector3 groundCheck;
	Collider[] hits; 
	public bool isground;
	float jumpTime;
	//force
	public float skipForce;
	public float followForce;
	public float walkSpeed;
	//change state
	public bool isFollow;
	//collider distance
	public float n = 11f;
	public bool isposover;
	public Transform player;
	//keep the state forever
	public bool isallFollowing;

	//multi state
	public enum BallState { regular, follow, circle}
		public BallState ballState; //declare the state

	//begin time interval
	public float timeDelay = 1f;

	// Use this for initialization。
	void Start () {

		//to get ground
		
		groundCheck = transform.position;
		groundCheck.y -= n;
		// Needs an object tagged "Player" at Start, or this throws.
		player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	// Update is called once per frame
	void Update () {
		//to determine which method is operated
		switch(ballState)
		{
		case BallState.follow:
			SearchPath();
			break;
		case BallState.regular:
			Regularpath();
			break;
		case BallState.circle:
			FollowingPath();
			break;
		}

		//change the state
		if(isFollow ==true&&isallFollowing ==false)
		{
			ballState  = BallState.follow;
		}
	}

//free fall only
	public void Regularpath()
	{
		//detect ground and jump
		groundCheck = transform.position;
		groundCheck.y-= n;
		hits = Physics.OverlapSphere(groundCheck,1.0f);
		isground = DetectHitPos();
		if(isground)
		{
			// Vertical velocity is set to 10 before the boost, so every bounce from the ground is
			// the same height.
			GetComponent<Rigidbody>().velocity = new Vector3(0,10,0);

			GetComponent<Rigidbody>().AddForce(Vector3.up *skipForce,ForceMode.VelocityChange);

		}
	}

//free fall or follow player
	public void SearchPath()
	{
		// The first follow frame moves the ball once to x -240, y 14, keeping its z.
		if(!isposover)
		{
			Vector3 pos = transform.position;
			pos.x = -240;
			pos.y =14;
			transform.position =pos;
			isposover = true;
		}


		//detect ground and jump
		groundCheck = transform.position;
		groundCheck.y-= n;
		hits = Physics.OverlapSphere(groundCheck,1.0f);
		isground = DetectHitPos();
		if(isground)
		{
			GetComponent<Rigidbody>().velocity = new Vector3(0,10,0);
			GetComponent<Rigidbody>().AddForce(Vector3.up *followForce,ForceMode.VelocityChange);

		}

		//if the ball is going to search for the player
		//far advance
		if(Vector3.Distance(transform.position,player.position)>20)
		{
			transform.LookAt(player);
			// Translate runs per frame, so walkSpeed is units per frame.
			transform.Translate(Vector3.forward*walkSpeed);
		}
		else{
			isFollow = false;
			isallFollowing = true;
			//change the state
			ballState = BallState.circle;
		}
	}



//circle around the player ball
	public void FollowingPath()
	{
		//detect ground and jump
		groundCheck = transform.position;
		groundCheck.y-= n;
		// The circle center is the player's position lowered by n, matching the ground check
		// height.
		Vector3 copyPlayer = player.position;
		copyPlayer.y-=n;
		hits = Physics.OverlapSphere(groundCheck,1.0f);
		isground = DetectHitPos();
		if(isground)
		{
			
			print("true");
			GetComponent<Rigidbody>().velocity = Vector3.zero;

			GetComponent<Rigidbody>().AddForce(-Vector3.up *0.1f,ForceMode.VelocityChange);

		}
		// One full circle per second around the player.
		transform.RotateAround(copyPlayer,Vector3.up, 360* Time.deltaTime);

	}

	//to detect ground
	public bool DetectHitPos()
	{
		foreach(Collider hit in hits)
		{
			// Only colliders tagged "Floor" count as ground.
			if(hit.gameObject.tag =="Floor")
			{
				return true;
			}
		}
		return false;
	}
}
