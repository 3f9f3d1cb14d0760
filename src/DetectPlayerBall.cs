using UnityEngine;

/// <summary>
/// Trigger that sends every ball to follow once the player has stood in it.
/// </summary>
public class DetectPlayerBall : MonoBehaviour {
//to detect if the player is on the neoliet 
public bool isfollowing;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(isfollowing)
		{
			// Once set, isfollowing stays true, so all balls are searched every frame from then
			// on.
			GameObject[] balls = GameObject.FindGameObjectsWithTag("ball");
			foreach (GameObject ball in balls)
			{
				ball.GetComponent<BallJump>().isFollow = true;
			}
		}
	}

	void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag =="Player")
		{
			isfollowing = true;
		}
	
	}
}
