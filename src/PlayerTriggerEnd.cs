using UnityEngine;

/// <summary>
/// Trigger that loads the win scene when the player enters.
/// </summary>
public class PlayerTriggerEnd : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//when enter it will go win scene
	void OnTriggerEnter(Collider other)
	{
		// This uses the tag, while other triggers use the object name.
		if(other.gameObject.tag =="Player")
		{
			Application.LoadLevel("win");
		}
	
	}
}
