/*
 * Plays a sound, then a coroutine waits one second before loading the scene named Main.
 */
using UnityEngine;
using System.Collections;

public class newfadescript : MonoBehaviour {
	public AudioClip play;
	public AudioSource source;
	
	public void LoadNextLevel(string sceneName)
	{	source.PlayOneShot(play);
		StartCoroutine(LevelLoad("Main"));

	}

	IEnumerator LevelLoad(string sceneName)
	{
		yield return new WaitForSeconds(1);

		Application.LoadLevel("Main");
	}
}
