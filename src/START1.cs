using UnityEngine;

public class START1 : MonoBehaviour {

	public Transform spawnPlace;
	public Transform spawnPlace2;
	public Transform spawnPlace3;
	public Transform spawnPlace4;
	public Transform spawnPlace5;
	public Transform spawnPlace6;
	public GameObject Mcamera;
	private float turnSpeed;

	// Use this for initialization
	void Start () {

		turnSpeed = 3f + Time.deltaTime;

	}
	
	// Update is called once per frame
	void Update () {

		// Spin is per frame, not scaled by frame time, so rotation speed changes with frame rate;
		// turnSpeed is fixed once in Start.
		transform.Rotate (Vector3.up * turnSpeed);

	}

	void OnTriggerEnter(Collider other){

		// Only an object named exactly "Player" starts the round; other colliders are ignored.
		if (other.gameObject.name == "Player") {

			// Every spawnPlace must be assigned and carry spawnEnemy, or this throws before the
			// camera is told.
			spawnPlace.GetComponent<spawnEnemy>().canSpawnEnemy = true;
			spawnPlace2.GetComponent<spawnEnemy>().canSpawnEnemy = true;
			spawnPlace3.GetComponent<spawnEnemy>().canSpawnEnemy = true;
			spawnPlace4.GetComponent<spawnEnemy>().canSpawnEnemy = true;
			spawnPlace5.GetComponent<spawnEnemy>().canSpawnEnemy = true;
			spawnPlace6.GetComponent<spawnEnemy>().canSpawnEnemy = true;
			Mcamera.GetComponent<Display>().START = true;
			Mcamera.GetComponent<Display>().UISTB = false;
			Mcamera.GetComponent<Display>().UIHEB = true;


		}

	}


}
