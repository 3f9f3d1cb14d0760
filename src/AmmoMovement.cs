/*
 * Launches a projectile along its forward axis at speed and removes it after aliveTime seconds. On
 * trigger contact with an Enemy1- or Enemy2-tagged object that has the matching health component,
 * it subtracts damage from that hp and destroys itself at once.
 */
using UnityEngine;

public class AmmoMovement : MonoBehaviour {
	public float aliveTime;
	public float speed;
	private Rigidbody thisRigidBody;
	public int damage;
	// Use this for initialization
	void Start () {
		thisRigidBody = GetComponent<Rigidbody>();
		thisRigidBody.velocity = transform.forward*speed;
		Destroy(gameObject,aliveTime);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Enemy1"&&other.gameObject.GetComponent<Enemy1Health>()!=null)
		{
			other.gameObject.GetComponent<Enemy1Health>().hp -=damage;
			Destroy(gameObject);
		}
		if(other.gameObject.tag=="Enemy2"&&other.gameObject.GetComponent<Enemy2Health>()!=null)
		{
			other.gameObject.GetComponent<Enemy2Health>().hp -=damage;
			Destroy(gameObject);
		}


	}
}
