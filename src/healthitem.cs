/*
 * Spinning pickup that adds 20 hp to a Player-tagged object touching it, caps the total at 100 and
 * destroys itself. If the player already has 90 or more, it sets the static turnTextOn flag
 * instead, and Update shows a notice until healthtexttime passes 3 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class healthitem : MonoBehaviour {
	//restore 20 soul this time
	public AudioSource source;
	public AudioClip health;
	private float turnSpeed;
	public Text healthtext;
	public float healthtexttime;
	//design of the text
	public static bool turnTextOn;

	// Use this for initialization
	void Start () {
		turnSpeed = 3 + Time.deltaTime;
		
	}
	
	// Update is called once per frame
	void Update () {
		this.transform.Rotate(Vector3.up *turnSpeed);
		if(turnTextOn == true)
		{
			//text 
			healthtext.text= "This item restores health... but you have plenty!";
			healthtexttime +=Time.deltaTime;		
		}else if (turnTextOn == false){
			healthtext.text=string.Empty;
		}

		if(healthtexttime>3)
		{
			turnTextOn =false;
			healthtexttime=0;
		}
	}

	//if the player catch it 
	void OnCollisionEnter(Collision other)
	{
		
		if(other.gameObject.tag == "Player")
		{
			// For example, hp 85 becomes 105 and is clamped to 100. At hp 90 the item stays and
			// only the notice appears.
			if(other.gameObject.GetComponent<PlayerHealth1>().hp <90)
			{
			source.PlayOneShot(health);
			other.gameObject.GetComponent<PlayerHealth1>().hp +=20;
			if(other.gameObject.GetComponent<PlayerHealth1>().hp >100)
			{
				other.gameObject.GetComponent<PlayerHealth1>().hp =100;
			
			}
			Destroy(this.gameObject);
			}
			else if(other.gameObject.GetComponent<PlayerHealth1>().hp >=90)
			{
				turnTextOn =true;
			}
		}
	}
}
