/*
 * Fires projectiles from gunPosition while either mouse button is held, spending one ammo per
 * shot. Both buttons share one cooldown timer, with the right button waiting delayTime and the
 * left delayTime1.
 */
using UnityEngine;

public class PlayerATT : MonoBehaviour {

	public AudioSource source;
	public AudioClip voiceSound;
	public AudioClip emptySound;
	public AudioClip reloaded;
	public GameObject projectile;
	public Transform gunPosition;
	public float delayTime;
	public float delayTime1 = 0.25f;
	float delayTimer;
	public int ammo;
	void Start () {
		ammo = 1000;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Shared timer, so a shot from either button delays both.
		delayTimer += Time.deltaTime;
		if (Input.GetMouseButton(1)) 
		{
			if(delayTimer > delayTime && ammo > 0)
			{
				source.PlayOneShot(voiceSound);
				Instantiate(projectile, gunPosition.position, gunPosition.rotation);
				delayTimer = 0;
				ammo --;
			}
			else if (ammo <= 0)
			{
				// Plays every frame the button is held with no ammo, not once per press.
				source.PlayOneShot(emptySound);
			}
		}
		if (Input.GetMouseButton(0)) 
		{
			if(delayTimer > delayTime1 && ammo > 0)
			{
				source.PlayOneShot(voiceSound);
				Instantiate(projectile, gunPosition.position, gunPosition.rotation);
				delayTimer = 0;
				ammo --;
			}
			else if (ammo <= 0)
			{
				source.PlayOneShot(emptySound);
			}
		}
	}


}
