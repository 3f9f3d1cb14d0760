using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Handles firing, the ammo counter and bar, and slow or held-button refilling of ammo.
/// </summary>
public class PlayerAttack : MonoBehaviour {

	public AudioSource source;
	public AudioClip voiceSound;
	public AudioClip emptySound;
	public AudioClip reloaded;
	public GameObject ammoprefab;
	public Text ammoT;
	public float ammo;
	public float reloadTime;
	public Transform gunPosition;
	bool canRefill;
	bool reloading;
	public float delayTime;
	float delayTimer;
	public Image AmmoUI;


	// Use this for initialization
	void Start () {
		canRefill = false;
		// Ammo starts at 100, which is the scale the bar and the refill limit expect.
		ammo = 100;
	}
	
	// Update is called once per frame
	void Update () {
		ammoT.text = string.Empty +ammo;
		delayTimer+=Time.deltaTime;
		// The bar width is ammo as a fraction of 100 times the base scale, so 50 ammo gives 0.5 *
		// 0.381749 ≈ 0.19.
		AmmoUI.transform.localScale= new Vector2(ammo/100*0.381749f,0.381749f);
		Ammorestore();
		Shooting();
	}
	
	void Ammorestore()
	{
		// Refill adds 0.05 every frame while ammo is at or below 100, so the rate depends on frame
		// rate and the value can go slightly past 100.
		if(ammo<=100)
		{
			canRefill= true;
			if(canRefill)
			{
				ammo += 0.05f;
			}
		}
		else if(ammo>=100)
			{
				canRefill = false;
			}
	}
	
	void Shooting()
	{
		//left mouse
		if(Input.GetMouseButton(0))
		{
			// A shot needs the delay to have passed, ammo left, and the right button not held.
			if(delayTimer>delayTime&&ammo>0&&!reloading)
			{
				source.PlayOneShot(voiceSound);
				Instantiate(ammoprefab, gunPosition.position,gunPosition.rotation);
				delayTimer = 0;
				ammo --;
			}
			else if (ammo<=0&&delayTimer>delayTime)
			{
				// The empty click plays once a delay while the button is held with no ammo.
				source.PlayOneShot(emptySound);
				delayTimer = 0;
			}
		}
		//right mouse
		if(Input.GetMouseButton(1)&& canRefill)
		{
			ammo +=0.2f;
			reloading = true;	
		}
		else
		{
			reloading = false;
		}
	}

}
