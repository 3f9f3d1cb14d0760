using UnityEngine;

public class ToFloat : MonoBehaviour {
	public bool canFloat;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			// Shows the object named "F" and flags floating while the player stays inside; neither
			// is cleared here.
			GameObject.Find("F").GetComponent<Renderer>().enabled = true;
			canFloat = true;
		}
	}
}
