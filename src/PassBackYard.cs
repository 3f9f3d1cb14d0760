using UnityEngine;

public class PassBackYard : MonoBehaviour {
	public GameObject[] doors;
	private int destroyedDoors; 

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// destroyedDoors must be reset each frame because CountDoors adds to it rather than recounting.
		destroyedDoors = 0 ;
		 if(CountDoors ())
		 {
				Destroy(gameObject);
		 }
	}
	public bool CountDoors()
	{
		for (int i = 0; i < doors.Length ; i ++)
		{
			if (doors[i] == null)
			{
				destroyedDoors++;
			}
		}
        // True only when every door is destroyed; an empty array destroys this object immediately.
        if (destroyedDoors >= doors.Length)
        {
		 return true;
        }
        return false;
	}

}
