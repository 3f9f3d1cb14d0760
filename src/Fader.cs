/*
 * Fades a UI image one step per frame while EnterHouse's flags call it. Fading to black freezes
 * mouse look and PlayerMove; past alpha 0.95 it snaps opaque, counts timer down and loads scene
 * index 1. Fading to clear re-enables them and, below alpha 0.05, snaps transparent and sets
 * EnterHouse.isClear.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fader : MonoBehaviour {

	public float fadeSpeed;
	private Image image;
	private GameObject player; 
	private EnterHouse enterHouse;
	public float timer;



	// Use this for initialization
	void Start () {
		player = GameObject.Find("player");
		image = GetComponent<Image>();
		enterHouse = GameObject.Find("House").GetComponent<EnterHouse>();
	}
	public void  FadeToBlack()
	{
		//stop the player to move
		player.GetComponent<MouseLook>().enabled = false;
		Camera.main.GetComponent<MouseLook>().enabled = false;
		player.GetComponent<PlayerMove>().enabled = false;

		// Lerp covers only a fraction of the remaining gap each frame, so alpha nears 1 without
		// reaching it; this is why the 0.95 threshold snaps it.
		image.color = Color.Lerp(image.color, Color.black, fadeSpeed*Time.deltaTime);

		if(image.color.a>=0.95f)
		{
			image.color = new Color(0,0,0,1);
			timer -=Time.deltaTime;
			if(timer<=0)
			{
				enterHouse.fadeToBlack =false;
				Application.LoadLevel(1);
				
			}
			
		}


	}

	//fade to clear
	public void FadeToClear()
	{
		//player allow to move
		player.GetComponent<MouseLook>().enabled = true;
		Camera.main.GetComponent<MouseLook>().enabled = true;
		player.GetComponent<PlayerMove>().enabled = true;
		
		image.color = Color.Lerp(image.color, Color.clear, fadeSpeed*Time.deltaTime);
		if(image.color.a<=0.05f)
		{
			image.color = new Color(0,0,0,0);
			enterHouse.fadeToClear = false;
			enterHouse.isClear = true;
		}
		
		
	}
}
