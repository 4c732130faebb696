// Stand-in for the Unity engine: what the scripts call, and frames on a simulated clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Component {
		public GameObject gameObject;

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal readonly List<IEnumerator> routines = new ();

		/// <summary>
		/// Calls only this component and returns the result, unlike Unity, which reaches every
		/// MonoBehaviour on the object and returns nothing.
		/// </summary>
		public object SendMessage (string methodName) {
			return GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}

		public void StartCoroutine (string methodName) {
			IEnumerator routine = (IEnumerator) SendMessage (methodName);
			if (routine.MoveNext ()) {
				routines.Add (routine);
			}
		}
	}

	public class GameObject {
		internal static readonly List<GameObject> all = new ();
		internal readonly List<Component> components = new ();
		public string name;
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name) {
			this.name = name;
			all.Add (this);
		}

		public static GameObject Find (string name) {
			return all.Find (o => o.activeSelf && o.name == name);
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}
	}

	public class PlayerPrefs {
		static readonly Dictionary<string, int> values = new ();

		public static int GetInt (string key) {
			return values.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value) {
			values [key] = value;
		}
	}

	public class Time {
		public static float timeScale = 1f;
		public static float time;
	}

	public class AudioListener {
		public static float volume = 1f;
	}

	public class QualitySettings {
		static int level;

		public static void SetQualityLevel (int index, bool applyExpensiveChanges) {
			level = index;
		}

		public static int GetQualityLevel () {
			return level;
		}
	}

	public class WaitForSeconds {
		internal readonly float until;

		public WaitForSeconds (float seconds) {
			until = Time.time + seconds;
		}
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	public class Engine {
		public static void Frame () {
			// Adds 0.02 per frame whatever Time.timeScale is, unlike Unity's scaled Time.time.
			Time.time += 0.02f;
			List<MonoBehaviour> scripts = GameObject.all.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (MonoBehaviour script in scripts) {
				script.SendMessage ("Update");
				script.routines.RemoveAll (r => !(r.Current is WaitForSeconds wait && Time.time < wait.until) && !r.MoveNext ());
			}
		}
	}
}

namespace UnityEngine.UI {

	public class Button : Behaviour {
	}

	public class Image : Behaviour {
		float fill;

		public float fillAmount {
			get { return fill; }
			set { fill = Math.Clamp (value, 0f, 1f); }
		}
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name;
	}

	public class SceneManager {
		static Scene active;

		public static void LoadScene (string sceneName) {
			// Clears objects and switches the scene at once, unlike Unity, which finishes the load
			// on the next frame.
			GameObject.all.Clear ();
			active.name = sceneName;
		}

		public static Scene GetActiveScene () {
			return active;
		}
	}
}
