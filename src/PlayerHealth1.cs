/*
 * Tracks player health and lives, drawing the health bar and lives text each frame. At zero health
 * the player respawns at spawn with full health until lives run out, then the "gameover" scene
 * loads; low health plays a repeating warning.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayerHealth1 : MonoBehaviour {

	public float hp;
	public Text Alive;
	public int lives;
	public GameObject player;
	public GameObject spawn;
	public Image HealthUI;
	public AudioSource source;
	public AudioClip lowHealth;
	public float isHealthLow;
	public AudioClip death;
	public AudioClip health2;
	public AudioClip playerhurt;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Bar width scales with hp, e.g. hp 50 gives 0.5 × 0.381749 ≈ 0.1909.
		HealthUI.transform.localScale = new Vector2(hp/100 * 0.381749f,0.381749f);
		dead ();
		warnLowHealth ();
		Alive.text = "LIVES: " + lives;
	}
	void warnLowHealth()
	{
		if(hp <= 20)
		{
			// Accumulates time at or below 20 hp so the warning repeats about every 2 seconds.
			isHealthLow = isHealthLow + Time.deltaTime;
			if(isHealthLow > 2)
			{
				source.PlayOneShot (lowHealth);
				isHealthLow = 0;
			}
		}
	}
	void dead() 
	{
	 if (hp <= 0) 
		{
			// With lives 3, three deaths respawn; the fourth, at lives 0, loads "gameover".
			if (lives > 0)
			{
				player.transform.position = spawn.transform.position;
				source.PlayOneShot (death);
				hp = 100;
				lives--;
			}
			else if (lives == 0)
			 {
					Application.LoadLevel("gameover");
			 }
		}
	}
	//player getting hit
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag =="Enemy2") 
		{
			hp = hp-10;
			source.PlayOneShot(playerhurt);
		}
	}
}
