/*
 * When a Player-tagged object enters this trigger, sets fadeToBlack. While either flag is true,
 * each frame calls the matching Fader step, and Fader clears the flag once its fade completes.
 */
using UnityEngine;

public class EnterHouse : MonoBehaviour {

	public GameObject fader;
	public bool fadeToBlack;
	public bool fadeToClear;
	public bool createTheHouse;
	public GameObject firstFloor;
	public bool isClear;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(fadeToBlack == true)
			fader.GetComponent<Fader>().FadeToBlack();
		if(fadeToClear == true)
			fader.GetComponent<Fader>().FadeToClear();
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			fadeToBlack = true;
		}
	}
}
