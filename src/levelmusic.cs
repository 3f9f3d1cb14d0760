using UnityEngine;

/// <summary>
/// Door trigger that switches between outside and inside music and moves the spawner.
/// </summary>
public class levelmusic : MonoBehaviour {
	public AudioSource source;
	public AudioClip leveloutside;
	public AudioClip levelinside;


	public AudioSource source2;
	public AudioClip ambiance;

	//to detect inside or outside 
	public bool isInside;
	public bool turnOnSound;
	//small test to make door stop continously make switch
	public bool turnOffCollider;
	public float turnOnCollider;


	//different position for the framg
	public GameObject spawner;
	public GameObject spawn1;
	public GameObject spawn2;
	public Vector3 first;
	public Vector3 second;

	// Use this for initialization
	void Start () {
		source.clip = leveloutside;
		source.Play();
		turnOnCollider=0;

		// Spawner positions are stored at Start, so moving spawn1 or spawn2 later does not change
		// them.
		first = spawn1.transform.position;
		second = spawn2.transform.position;
	}
	
	// Update is called once per frame
	void Update () {

		if(turnOffCollider == true){
			turnOnCollider+=Time.deltaTime;
			if(turnOnCollider > 3)
			{
				gameObject.GetComponent<Collider>().enabled = true;
				turnOffCollider=false;
				turnOnCollider=0;
			}
		}
		//sound switch
		if(isInside ==true &&turnOnSound==true)
		{
			source.Stop();
			source.clip = levelinside;
			source.Play();
			// Ambiance stops inside and restarts only when the player goes back outside.
			source2.Stop();

			spawner.transform.position = second;

			turnOnSound = false;
		}
		if(isInside ==false &&turnOnSound==true)
		{
			source.Stop();
			source.clip = leveloutside;
			source.Play();

			source2.clip = ambiance;
			source2.Play();

			spawner.transform.position = first;

			turnOnSound = false;

		}

	}
	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag =="Player")
		{
			// Each touch flips inside and outside, so the starting value must be outside.
			isInside = !isInside;
			turnOnSound = true;
	//to avoid enter and go back again, no change
			gameObject.GetComponent<Collider>().enabled = false;
			turnOffCollider = true;
		}


	}
}
