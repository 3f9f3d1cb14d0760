/*
 * Moves an enemy with rigidbody impulses. Each frame it checks a sphere of radius range for a
 * collider named Player. With none, it turns by a random multiple of 90 degrees every turn
 * seconds; with one, it steers at the player. spotPlayer is read by EnemyShoot on the same object.
 * Touching a Player-tagged object plays a sound and subtracts damage from PlayerHealth1.hp.
 */
using UnityEngine;

public class EnemyMove : MonoBehaviour {
	public AudioSource source;
	public AudioClip voiceSound;
	public float range;
	public AudioClip playerHurt;
	//The enemy will move randomly when not detect the player
	public float moveSpeed1;
	public bool spotPlayer;
	//the interval of turning around 
	public float turn;
	public int damage;
	float timer;
	//the target
	GameObject player;
	int spotNum;
	public bool isStun;
	public float stunTime;
	public static EnemyMove Instance;
	private bool  isActive;

	// Use this for initialization
	void Start () {
		Instance =this;
		source.PlayOneShot(voiceSound);
	}
	
	// Update is called once per frame
	void Update () {
		//stun
		if(stunTime > 0)
		{
			stunTime -= Time.deltaTime;
		}
		else{
			isStun = false;
		}
	
	//move randomly
		timer +=Time.deltaTime;
		// This direction is taken before this frame's Rotate or LookAt, so each impulse uses the
		// facing from before the turn, and a new heading only shows on the next push.
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		player = GameObject.Find("Player");
		Collider[] spots = Physics.OverlapSphere(transform.position,range);
		foreach (Collider other in spots){
			if(other.name=="Player")
			{
				spotNum ++;
			}
		}
		if(spotNum>0)
		{
			spotPlayer = true;
			spotNum = 0;
		}
		else{
			spotPlayer = false;
		}
		//if not detect the player
		if(!spotPlayer)
			{
				if(timer>= turn)
				{
					int i = Random.Range(0, 4);
					if(i ==0) {
										transform.Rotate(0, 0, 0);
										}
					if(i ==1) {
										transform.Rotate(0, 90, 0);
									}
					if(i ==2) {
										transform.Rotate(0, 180, 0);						}
					if(i ==3) {
										transform.Rotate(0, 270, 0);}

					GetComponent<Rigidbody>().AddForce(forward*  moveSpeed1,ForceMode.VelocityChange);
					timer = 0;
				}
				
			}
		//if detect
		else{
			if(player != null)
			{
			// The target keeps this enemy's own height, so LookAt turns it only around the
			// vertical axis.
			Vector3 target = new Vector3(player.transform.position.x, this.transform.position.y, player.transform.position.z);
			transform.LookAt(target);
			GetComponent<Rigidbody>().AddForce(forward*  moveSpeed1/30,ForceMode.VelocityChange);
			}
		}

	}


	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag =="Player")
		{
			source.PlayOneShot(playerHurt);
			other.gameObject.GetComponent<PlayerHealth1>().hp -= damage;
		}
	}
}
