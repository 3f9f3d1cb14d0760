using UnityEngine;

public class PassBackYard : MonoBehaviour {
	public GameObject[] doors;
	private int n; 

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// n must be reset each frame because CountDoors adds to it rather than recounting.
		n = 0 ;
		 bool m = CountDoors ();
		 if(m == true)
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
				n++;
			}
		}
        // True only when every door is destroyed; an empty array destroys this object immediately.
        if (n >= doors.Length)
        {
		 return true;
        }
        return false;
	}

}
