using UnityEngine;

/// <summary>
/// Menu buttons for starting the game and opening the credits.
/// </summary>
public class playgame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void player()
	{
		Application.LoadLevel("Main");
	}

	public void credits()
	{
		Application.LoadLevel("tempcredits");
	}
}
