// Plain stand-in for the Unity engine, absent here; a GameObject keeps one component.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public void SendMessage (string methodName) {
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke (this, null);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
	}

	public class MonoBehaviour : Component {
		/// <summary>
		/// The stub moves and returns the original, while Unity returns a new clone.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			original.transform.position = position;
			return original;
		}

		public void StartCoroutine (IEnumerator routine) {
			// The stub runs the whole routine at once and ignores yields such as WaitForSeconds,
			// while Unity steps it over frames.
			while (routine.MoveNext ()) { }
		}
	}

	public class GameObject {
		public Transform transform;
		public bool activeSelf = true;
		Component component;

		public GameObject () {
			transform = new Transform { gameObject = this };
		}

		public void SetActive (bool value) => activeSelf = value;

		public T GetComponent<T> () where T : Component => component as T;

		public T AddComponent<T> () where T : Component, new () => (T) (component = new T { gameObject = this });
	}

	public record struct Vector3 (float x, float y, float z);
	public struct Quaternion { }
	public record struct Color (float r, float g, float b, float a);
	public record WaitForSeconds (float seconds);

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new ();
		public static int GetInt (string key, int defaultValue) => ints.GetValueOrDefault (key, defaultValue);
		public static void SetInt (string key, int value) => ints [key] = value;
	}

	public static class Application {
		public static void OpenURL (string url) => System.Console.WriteLine ("OpenURL: " + url);
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
		public Color color;
	}
}
