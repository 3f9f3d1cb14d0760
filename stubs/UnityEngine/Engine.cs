// Stand-in for the Unity engine, not Unity itself: time, input, levels and the frame loop that the host runs.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public static class Time {
		public static float timeScale = 1;
		// The host sets the length of the next frame.
		public static float unscaledDeltaTime = 0.02f;
		public static float deltaTime => unscaledDeltaTime * timeScale;
		public static float time { get; internal set; }
	}

	// The host sets axes and the mouse position, and presses and releases keys ("space", "escape")
	// and mouse buttons ("mouse 0") between frames; Down and Up hold for the next frame only.
	public static class Input {
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition;
		static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();

		public static void Press (string key) {
			held.Add(key);
			down.Add(key);
		}

		public static void Release (string key) {
			held.Remove(key);
			up.Add(key);
		}

		public static float GetAxis (string axisName) => axes.GetValueOrDefault(axisName);
		public static float GetAxisRaw (string axisName) => GetAxis(axisName);
		public static bool GetKeyDown (string name) => down.Contains(name);
		public static bool GetKeyDown (KeyCode key) => GetKeyDown(key.ToString().ToLower());
		public static bool GetMouseButton (int button) => held.Contains("mouse " + button);
		public static bool GetMouseButtonDown (int button) => GetKeyDown("mouse " + button);
		public static bool GetMouseButtonUp (int button) => up.Contains("mouse " + button);

		internal static void EndFrame () {
			down.Clear();
			up.Clear();
		}

		internal static void Clear () {
			EndFrame();
			held.Clear();
			axes.Clear();
			mousePosition = Vector3.zero;
		}
	}

	// No scene file is loaded: the level asked for is kept in SceneManager.levelAsked.
	public static class Application {
		public static void LoadLevel (string name) {
			SceneManager.levelAsked = name;
		}

		public static void LoadLevel (int index) {
			LoadLevel(index.ToString());
		}

		public static void Quit () {
			SceneManager.quitAsked = true;
		}
	}

	public enum KeyCode { Escape }

	public enum ForceMode { VelocityChange }

	public class AddComponentMenuAttribute : Attribute {
		public AddComponentMenuAttribute (string menuName) {
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static string levelAsked;
		public static bool quitAsked;
		internal static List<GameObject> objects = new List<GameObject>();

		public static void Clear () {
			objects.Clear();
			Object.destroys.Clear();
			MonoBehaviour.routines.Clear();
			Physics.contacts.Clear();
			Input.Clear();
			levelAsked = null;
			quitAsked = false;
			Time.timeScale = 1;
			Time.time = 0;
		}

		internal static IEnumerable<GameObject> Active () => objects.ToList().Where(o => o.activeInHierarchy);

		internal static List<T> Live<T> () =>
			Active().SelectMany(o => o.components.OfType<T>()).Where(c => !(c is Behaviour b) || b.enabled).ToList();

		// One frame: Start, FixedUpdate, one physics step, Update, coroutines, then the destroys that are due.
		public static void Frame () {
			Time.time += Time.deltaTime;
			List<MonoBehaviour> scripts = Live<MonoBehaviour>();
			foreach (var script in scripts)
				if (!script.started && Runs(script)) {
					script.started = true;
					script.Call("Start");
				}
			foreach (var script in scripts)
				if (script.started && Runs(script))
					script.Call("FixedUpdate");
			Physics.Step();
			foreach (var script in scripts)
				if (script.started && Runs(script))
					script.Call("Update");
			MonoBehaviour.RunCoroutines();
			Object.DestroyDue();
			Input.EndFrame();
		}

		static bool Runs (MonoBehaviour script) => script && script.enabled && script.gameObject.activeInHierarchy;
	}
}
