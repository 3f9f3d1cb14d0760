using UnityEngine;

public class Kitchen : MonoBehaviour {

	public GameObject[] enemies;
	private int count;
	public GameObject hostage;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update ()
    {
		// Enemies are checked in array order; count only advances past destroyed ones, so an empty
		// array saves the hostage at once.
		if(count >= enemies.Length)
		{
			hostage.GetComponent<Hostage>().isSaved = true;
		}
		else if(enemies[count] == null)
		{
			count ++;
		}
	}
}
