/*
 * Drives the stage panels and story text from two static counters that the enemy health scripts
 * change: Enum is shown as text each frame, and Cnum counts kills toward finishing a stage. Each
 * frame the three panels follow their bool flags. The story timer clears the message after 8
 * seconds. Reaching 48 kills ends stage one and, later, stage two. Other scripts move between
 * stages by flipping START3, UISTB, UIHEB and UIEDB.
 */
using UnityEngine;

public class Display : MonoBehaviour {
//kill how many enemy
public static int Enum;
public static int Cnum;
//first game.
	//name setup
	public GameObject START1;
	public GameObject START2;
	public GameObject START3;
	public bool START;
	public bool START2B;
	public bool START3B;

	public GameObject END1;
	public GameObject END2;
	public bool END1B;
	public bool END2B;

	//kill them all
	//story line setup
	public GameObject UIST;
	public GameObject UIHE;
	public GameObject UIED;
	public bool UISTB;
	public bool UIHEB;
	public bool UIEDB;
	public UnityEngine.UI.Text EumT;
	public UnityEngine.UI.Text Story;

	public AudioClip Voice7;
	public AudioClip Voice8;
	public AudioSource source;
	public float timer;
	public bool timerOn;

	// Use this for initialization
	public void Start(){

		START1.SetActive(true);
		START2.SetActive(true);
		START3.SetActive(false);
		END1.SetActive(false);
		END2.SetActive(false);
		END1B = true;
		UISTB = true;
	}
	
	
	// Update is called once per frame
	void Update () {

	EumT.text = Enum.ToString();
	UISTa();
	UIHEa();
	UIEDa();


	//write in text
	if(timerOn)
	{
		timer +=Time.deltaTime;
	}
	// Runs only while timerOn has been adding time, so the message stays up about 8 seconds.
	if(timer>8)
	{
		timer =0;
		Story.text = string.Empty;
		timerOn = false;

	}
	//stage start
	if(START)
	{
	START1.SetActive(false);
	START2.SetActive(false);
	
	}

	//stage one finish
	if(Cnum >=48&&END1B)
	{
		UIEDB = true;
		UIHEB =false;
		END1.SetActive(true);
		END2B =true;
		END1B = false;
		// Resetting Cnum here stops the stage-two check below from also firing this frame, since
		// END2B has just become true.
		Cnum=0;
		source.PlayOneShot(Voice7);
		timerOn=true;
		Story.text = "You have defeated all the demons in the front yard.\nThe door to your home has been opened where more demons await.";
	}
	//stage2 finish
	if(Cnum >=48&&END2B)
	{
		END2.SetActive(true);
		UIEDB = true;
		Cnum=0;
		source.PlayOneShot(Voice8);
		timerOn=true;
		Story.text = "Congratulations! You have wiped out all the demons.\nGo to your room and step in the yellow light and awaken.";
	
	}


	}

	//activiate the story/hp/endtext

	void UISTa()
	{
		if(UISTB)
		{
			UIST.SetActive(true);
		}else {
			UIST.SetActive(false);
		}
	}
	void UIHEa()
	{
		if(UIHEB)
		{
			UIHE.SetActive(true);
		}else {
			UIHE.SetActive(false);
		}
	}
	void UIEDa()
	{
		if(UIEDB)
		{
			UIED.SetActive(true);
		}else {
			UIED.SetActive(false);
		}
	}
}
