using UnityEngine;

/// <summary>
/// Spinning marker that opens the house after stage one by showing the next panel and removing the
/// door.
/// </summary>
public class EndTargeTri : MonoBehaviour {
	public GameObject Mcamera;		//the camera the load the display manager
	public GameObject Door;
	
	private float turnSpeed;
	//rotation rotate yourself
	


	// Use this for initialization
	void Start () {

		turnSpeed = 3 + Time.deltaTime;
	}
	
	// Update is called once per frame
	void Update () {
		this.transform.Rotate(Vector3.up *turnSpeed);

	}


	void OnTriggerEnter(Collider other)
	{
		// Only the object named "Player" activates it.
		if(other.gameObject.name =="Player")
		{
			//switch the content of the big air text
			Mcamera.GetComponent<Display>().START3.SetActive(true);

			//text switch
			{
							//ed
				Mcamera.GetComponent<Display>().UIEDB = false;
				Mcamera.GetComponent<Display>().UISTB = true;
			//switch target text	
			}
			//destroy door
			Destroy(Door);

			// Hides the stage one end panel now that the door is gone.
			Mcamera.GetComponent<Display>().END1.SetActive(false);
		}
	}
}
