/*
 * Escape shows or hides this canvas and freezes or resumes game time together.
 */
using UnityEngine;

public class PauseManager : MonoBehaviour 
{
	Canvas canvas;

	private void Start()
	{
		canvas = GetComponent<Canvas>();
	}


	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			canvas.enabled = !canvas.enabled;
			Pause();
		}
	}
	public void Pause()
	{
		// Flips between frozen (0) and normal speed (1); any other nonzero scale becomes 0.
		Time.timeScale = Time.timeScale != 0 ? 0 : 1;
	}
	public void Quit()
	{
		Application.Quit();
	}
}
