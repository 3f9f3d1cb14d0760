using UnityEngine;

public class PlayerEnter1 : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			// Once the player enters, this collider becomes a pass-through trigger.
			gameObject.GetComponent<BoxCollider>().isTrigger = true;
		}
	}
}
