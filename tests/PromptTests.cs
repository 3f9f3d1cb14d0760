/*
 * Checks PauseManager's escape toggle of the time scale and pause canvas, and its quit request. It
 * also checks the Tutorial and ToFloat trigger areas as a player crosses them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Pause and prompts.
public class PromptTests : SceneTest {
	[Fact]
	public void EscapeStopsTimeAndShowsThePauseCanvasThenRestartsIt () {
		GameObject menu = Make("PauseMenu");
		var canvas = menu.AddComponent<Canvas>();
		canvas.enabled = false;
		var pause = menu.AddComponent<PauseManager>();
		Run(0.02f);
		Input.Press("escape");
		// Run counts frames by unscaledDeltaTime, so steps keep coming while timeScale is 0 and
		// the second escape is read.
		Run(0.02f);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, Time.deltaTime);
		Assert.True(canvas.enabled);
		Input.Press("escape");
		Run(0.02f);
		Assert.Equal(1, Time.timeScale);
		Assert.False(canvas.enabled);
		pause.Quit();
		Assert.True(SceneManager.quitAsked);
	}

	[Fact]
	public void TutorialPromptsHideWhenPlayerLeavesAndToFloatShowsF () {
		GameObject area = Make("Tutorial");
		Box(area, 4, true);
		var tutorial = area.AddComponent<Tutorial>();
		tutorial.MOVEKEY = Prefab("MoveKey");
		tutorial.SHOOT1 = Prefab("Shoot1");
		tutorial.SHOOT2 = Prefab("Shoot2");
		GameObject floating = Make("Float", new Vector3(20, 0, 0));
		Box(floating, 4, true);
		var toFloat = floating.AddComponent<ToFloat>();
		var f = Make("F").AddComponent<Renderer>();
		f.enabled = false;
		GameObject player = Mover("Player", Vector3.zero, new Vector3(50, 0, 0));
		Run(0.02f);
		Assert.True(tutorial.MOVEKEY.activeSelf && tutorial.SHOOT1.activeSelf && tutorial.SHOOT2.activeSelf);
		// Moving at 50 along x from inside a size 4 trigger at the origin, the player is at x 1
		// and then x 11. The prompts show, then hide once it has left.
		Run(0.2f);
		Assert.False(tutorial.MOVEKEY.activeSelf || tutorial.SHOOT1.activeSelf || tutorial.SHOOT2.activeSelf);
		Assert.False(toFloat.canFloat);
		// At x 21 the player is inside the size 4 float box around x 20, so canFloat is set and
		// the "F" renderer is enabled.
		Run(0.2f);
		Assert.True(toFloat.canFloat);
		Assert.True(f.enabled);
	}
}
