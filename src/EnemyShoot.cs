using UnityEngine;

/// <summary>
/// Makes an enemy shoot while its EnemyMove sees the player, once every shootDelay seconds.
/// </summary>
public class EnemyShoot : MonoBehaviour {
	public bool isSpot;
	public GameObject ammoPrefab;
	//the interval of shooting
	float timer;
	public bool once;
	public float shootDelay;
	public Transform shootPoint;
	public float speed = 20;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Needs an EnemyMove on the same object.
		isSpot = this.transform.GetComponent<EnemyMove>().spotPlayer;
		// The timer keeps running while the player is unseen, so the first shot comes right away
		// when spotted.
		timer +=Time.deltaTime;
		if(isSpot)
		{
			if(timer>shootDelay)
			{
				
					GameObject ammo = Instantiate(ammoPrefab,shootPoint.position,shootPoint.rotation) as GameObject;
					// Bullets go opposite to the second child's forward, so that child must face
					// away from the aim.
					ammo.GetComponent<Rigidbody>().velocity = -transform.GetChild(1).forward*speed;
				timer = 0;

			}
		}
	}
}
