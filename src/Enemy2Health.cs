/*
 * Sets hp to 10 on start and copies it to a slider each frame. The enemy dies when hp reaches zero
 * or after 20 seconds alive, spawning a particle 30 units above itself and updating Display's
 * counters.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy2Health : MonoBehaviour {
	public float hp;
	public AudioSource source;
	public AudioClip voiceSound;
	public float audioTime;
	public Slider health;
	public bool once;
	public GameObject particle;
	public float lifetime;
	// Use this for initialization
	void Start () {
		hp =10;
	}
	
	// Update is called once per frame
	void Update () {
		lifetime +=Time.deltaTime;
		health.value = hp;
		if(hp<=0||lifetime>20)
		{
			Vector3 pos = transform.position;
			pos.y+=30;
			Instantiate(particle,pos,Quaternion.identity);
		
			Display.Enum--;
			Display.Cnum++;

			Destroy(transform.gameObject);
		}
	
	}
}
