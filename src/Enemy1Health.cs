/*
 * Each frame, copies hp to the slider. At zero or below, plays a sound and spawns enemy2P at the
 * first child's position, guarded by once. It then decrements Display.Enum, increments
 * Display.Cnum, spawns a particle and destroys the enemy.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy1Health : MonoBehaviour {
	public float hp;
	public AudioSource source;
	public AudioClip voiceSound;
	public float audioTime;
	public Slider health;
	public GameObject enemy2P;
	public bool once;
	public GameObject particle;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		health.value = hp;
		if(hp<=0)
		{
			source.PlayOneShot(voiceSound);			
			if(!once)
			{
				Instantiate(enemy2P,transform.GetChild(0).position, Quaternion.identity);
				once = true;
			}
			Display.Enum--;
			Display.Cnum++;

			Instantiate(particle,transform.position,Quaternion.identity);
			Destroy(transform.gameObject);
		}
	
	}
}
