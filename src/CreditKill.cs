/*
 * On the first collision with an Ammo-tagged collider, plays a voice clip, fires the Fall animator
 * trigger and removes this object after destroyTime; signHit makes every later hit do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreditKill : MonoBehaviour {

	public AudioSource source;
	public AudioClip voiceSound;
	public Animator animator;
	public float destroyTime;
	bool signHit;
	public Text Dialogtext;
	public string Dialog;
	public float timer;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter(Collision collision)
	{
		if(!signHit)
		{
		if(collision.collider.tag =="Ammo")
		{
			signHit = true;
			source.PlayOneShot(voiceSound);
			animator.SetTrigger("Fall");
			Destroy(gameObject,destroyTime);
		}
	}
	}
}
