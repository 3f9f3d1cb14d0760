// Stand-in for the Unity engine, not Unity itself: sound, animation, rendering and camera components
// that keep their state for the scripts and the host; nothing is heard or drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public List<AudioClip> oneShots { get; } = new List<AudioClip>();

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip) {
			oneShots.Add(clip);
		}
	}

	public class Animator : Behaviour {
		Dictionary<string, bool> parameters = new Dictionary<string, bool>();

		public void SetTrigger (string name) {
			parameters[name] = true;
		}

		public void SetBool (string name, bool value) {
			parameters[name] = value;
		}

		public bool GetBool (string name) => parameters.GetValueOrDefault(name);
	}

	public class Renderer : Behaviour {
	}

	public class SpriteRenderer : Renderer {
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Canvas : Behaviour {
	}

	// A plain projection onto an 800 by 600 screen with a field of view of 60 degrees.
	public class Camera : Behaviour {
		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		public Ray ScreenPointToRay (Vector3 position) {
			float scale = (float)Math.Tan(30 * Mathf.Deg2Rad) / 300;
			return new Ray(transform.position, transform.rotation * new Vector3((position.x - 400) * scale, (position.y - 300) * scale, 1));
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Slider : Behaviour {
		public float value;
	}
}
