/*
 * Plays a sound on start, then each frame finds the object named Player and, if it exists, faces
 * it and moves forward moveSpeed2/30 units per frame.
 */
using UnityEngine;

public class Enemy2 : MonoBehaviour {
	public AudioSource source;
	public AudioClip voiceSound;
	GameObject player;
	public float moveSpeed2;
	public int damage;
	public AudioClip playerhurt;
	// Use this for initialization
	void Start () {
		source.PlayOneShot(voiceSound);
	}
	
	// Update is called once per frame
	void Update () {
		TargetSearch();
	}

	void TargetSearch()
	{
		player = GameObject.Find("Player");
		if(player != null)
		{
			transform.LookAt(player.transform.position);
			transform.Translate(Vector3.forward *moveSpeed2/30);
		}
	}
}
