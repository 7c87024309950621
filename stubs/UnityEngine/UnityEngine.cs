// A stand-in for the Unity engine, not Unity itself: the scene, objects and services that the
// scripts in src/ and the player in player/ call, and nothing more.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Only a null reference is false in this stub; in Unity an object that has been destroyed
		/// is false too.
		/// </summary>
		public static implicit operator bool (Object o) {
			return o != null;
		}

		/// <summary>Deep copy (children and components) into the scene, named "name(Clone)".</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			// Anything but a GameObject makes this cast throw, unlike Unity, which also clones
			// components and assets.
			var copy = Copy ((GameObject)original, null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject Copy (GameObject original, Transform parent) {
			var copy = new GameObject (original.name);
			copy.tag = original.tag;
			copy.transform.position = original.transform.position;
			copy.transform.localEulerAngles = original.transform.localEulerAngles;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.parent = parent;
			foreach (var component in original.components) {
				if (component is Transform) continue;
				var clone = (Component)component.MemberwiseClone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
			}
			foreach (var child in original.transform.children)
				Copy (child.gameObject, copy.transform);
			return copy;
		}

		/// <summary>Takes a GameObject and its children out of the scene; null does nothing.</summary>
		public static void Destroy (Object obj) {
			// A component passed in is ignored and the removal is immediate, whereas Unity
			// destroys components too and waits until the end of the frame.
			var gameObject = obj as GameObject;
			if (gameObject == null) return;
			GameObject.scene.Remove (gameObject);
			foreach (var child in gameObject.transform.children)
				Destroy (child.gameObject);
		}
	}

	public class GameObject : Object {
		/// <summary>Every object in the current scene, children included, in the order they came.</summary>
		public static List<GameObject> scene = new List<GameObject> ();

		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public T GetComponent<T> () where T : Component {
			foreach (var component in components)
				if (component is T) return (T)component;
			return null;
		}

		public T AddComponent<T> () where T : Component, new() {
			var component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public static GameObject Find (string name) {
			return scene.Find (g => g.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return scene.Find (g => g.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localEulerAngles;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Quaternion rotation {
			get { return new Quaternion { eulerAngles = localEulerAngles }; }
			set { localEulerAngles = value.eulerAngles; }
		}

		public Transform parent {
			get { return parentTransform; }
			// The old parent keeps this transform among its children here, unlike Unity, which
			// moves it from the old parent's children to the new one's.
			set {
				parentTransform = value;
				if (value != null) value.children.Add (this);
			}
		}

		public void Rotate (Vector3 eulerAngles) {
			localEulerAngles = new Vector3 (localEulerAngles.x + eulerAngles.x, localEulerAngles.y + eulerAngles.y, localEulerAngles.z + eulerAngles.z);
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			Rotate (new Vector3 (xAngle, yAngle, zAngle));
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up {
			get { return new Vector3 (0, 1, 0); }
		}

		public static Vector3 operator * (Vector3 v, float d) {
			return new Vector3 (v.x * d, v.y * d, v.z * d);
		}

		public override string ToString () {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	/// <summary>A rotation, kept here as its Euler angles in degrees.</summary>
	public struct Quaternion {
		public Vector3 eulerAngles;
	}

	public class Renderer : Component {
		public Material material;
	}

	public class Material : Object {
	}

	public class MeshFilter : Component {
		public Mesh mesh;
	}

	public class Mesh : Object {
		public int[] triangles;
	}

	public class Rigidbody : Component {
		public bool freezeRotation;
	}

	public class AddComponentMenuAttribute : Attribute {
		public AddComponentMenuAttribute (string menuName) {
		}
	}

	/// <summary>Assets the host put under a path; they are not in the scene.</summary>
	public static class Resources {
		public static Dictionary<string, Object> assets = new Dictionary<string, Object> ();

		public static Object Load (string path) {
			Object asset;
			assets.TryGetValue (path, out asset);
			return asset;
		}
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs {
		public static SortedDictionary<string, object> values = new SortedDictionary<string, object> ();

		static T Get<T> (string key, T unset) {
			object value;
			return values.TryGetValue (key, out value) ? (T)value : unset;
		}

		public static int GetInt (string key) { return Get (key, 0); }
		public static float GetFloat (string key) { return Get (key, 0f); }
		public static string GetString (string key) { return Get (key, ""); }
		public static void SetInt (string key, int value) { values [key] = value; }
		public static void SetFloat (string key, float value) { values [key] = value; }
		public static void SetString (string key, string value) { values [key] = value; }
	}

	public static class Application {
		public static string loadedLevelName = "";
		/// <summary>The level the scripts last asked for; the host loads it.</summary>
		public static string requestedLevel;
		/// <summary>There is no browser here: the address is recorded and printed.</summary>
		public static string openedURL;

		public static void LoadLevel (string name) {
			requestedLevel = name;
		}

		public static void OpenURL (string url) {
			openedURL = url;
			Console.WriteLine ("Opening " + url);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine ("Log: " + message);
		}
	}

	public static class Input {
		/// <summary>The movement the host last set for each axis.</summary>
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static float GetAxis (string axisName) {
			float value;
			// An axis the host never set reads 0 here; Unity throws for an axis that is not set
			// up.
			axes.TryGetValue (axisName, out value);
			return value;
		}
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) {
			return Math.Max (min, Math.Min (max, value));
		}
	}

	public static class Time {
		/// <summary>Set by the host for each frame.</summary>
		public static float deltaTime;
	}
}
