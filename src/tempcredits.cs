using UnityEngine;

/// <summary>
/// Button handler that reloads the credits scene.
/// </summary>
public class tempcredits : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void player()
	{
		Application.LoadLevel("tempcredits");
	}

	
}
