/*
 * Enemy projectile that lives at most aliveTime seconds and adds its own AudioSource at start so
 * it can play hurtSound. Touching a Player-tagged object subtracts damage from its PlayerHealth1
 * hp, and entering or staying in a Wall-tagged collider destroys the projectile.
 */
using UnityEngine;

public class EnemyAmmo : MonoBehaviour {

	public GameObject hpText;
	public float speed;
	public int damage;
	public float aliveTime;
	private Rigidbody thisRigidBody;
	AudioSource source;
	public AudioClip hurtSound;
	// Use this for initialization
	void Start () {
		Destroy(gameObject,aliveTime);
		source = gameObject.AddComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Player")
		{
			other.gameObject.GetComponent<PlayerHealth1>().hp -=damage;
			source.PlayOneShot(hurtSound );
			Destroy(this);
		}
		if(other.gameObject.tag=="Wall")
		{
			Destroy(gameObject);
		}

	}
	void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag=="Wall")
		{
			Destroy(gameObject);
		}
	}
}
