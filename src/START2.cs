using UnityEngine;
//the trigger second is
// vase +window mutant mushroom 
//enum+its1
public class START2 : MonoBehaviour {
	public Transform spawnPlace;
	public Transform spawnPlace2;
	public Transform spawnPlace3;
	public Transform spawnPlace4;
	public Transform spawnPlace5;
	public Transform spawnPlace6;
	public GameObject Mcamera;

	private float turnSpeed;
//rotation rotate yourself
	// Use this for initialization
	void Start () {
		// The turn speed matches the other markers, about 3 degrees per frame.
		turnSpeed = 3 + Time.deltaTime;
	}
	
	// Update is called once per frame
	void Update () {
		this.transform.Rotate(Vector3.up *turnSpeed);
	}

	/// <summary>
	/// Nothing turns this trigger off, so entering it again repeats the same settings.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		//only player can active it
		if(other.gameObject.name =="Player")
		{
			//can spawn enemies
			spawnPlace.GetComponent<spawnEnemy>().canSpawnEnemy = true;
			spawnPlace2.GetComponent<spawnEnemy>().canSpawnEnemy = true;
			spawnPlace3.GetComponent<spawnEnemy>().canSpawnEnemy = true;
			spawnPlace4.GetComponent<spawnEnemy>().canSpawnEnemy = true;
			spawnPlace5.GetComponent<spawnEnemy>().canSpawnEnemy = true;
			spawnPlace6.GetComponent<spawnEnemy>().canSpawnEnemy = true;

			//switch the content of the big air text
			
			Mcamera.GetComponent<Display>().START3.SetActive(false);

			// Hides the start text and shows the objective text.
			Mcamera.GetComponent<Display>().UISTB = false;
			Mcamera.GetComponent<Display>().UIHEB = true;
		}
	}
}
