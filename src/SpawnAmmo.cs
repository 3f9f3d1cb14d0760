using UnityEngine;

public class SpawnAmmo : MonoBehaviour {

	public GameObject ammoPrefab;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// One ammo object per press, not per held frame.
		if (Input.GetMouseButtonDown(0))
		{
			Instantiate(ammoPrefab, transform.position,Quaternion.identity);
		}
	
	}
}
