// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): only the members that the game's
// scripts and the host (examples/Play) call. No rendering and no physics; Engine is the host's
// side: it holds the scenes, loads one, runs frames and sends the scripts their messages by name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { None, Escape }

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion ();
	}

	public class Object
	{
		public string name;

		/// <summary>A copy of the object and its components, fields copied, in the loaded scene.</summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject (original.name) { tag = original.tag };
			copy.SetActive (original.activeSelf);
			foreach (Component c in original.components) {
				copy.components.Add (c.CopyTo (copy));
			}
			copy.transform.position = position;
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		/// <summary>A new object joins the loaded scene.</summary>
		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public bool activeSelf => active;

		public void SetActive (bool value) => active = value;

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		public T[] GetComponents<T> () where T : Component => components.OfType<T> ().ToArray ();

		public T AddComponent<T> () where T : Component
		{
			T c = (T)Activator.CreateInstance (typeof (T));
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public static GameObject FindGameObjectWithTag (string tag) => Engine.objects.Find (o => o.active && o.tag == tag);

		/// <summary>Calls the method of that name, private or public, on each script of the object.</summary>
		public void SendMessage (string methodName, object value)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToArray ()) {
				b.Call (methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();

		internal Component CopyTo (GameObject owner)
		{
			Component c = (Component)MemberwiseClone ();
			c.gameObject = owner;
			return c;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Vector3 localPosition { get => position; set => position = value; }

		public Vector3 forward => new Vector3 (0f, 0f, 1f);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Calls the named method after that many seconds of scaled time.</summary>
		public void Invoke (string methodName, float time) => Engine.invokes.Add ((this, methodName, Engine.clock + time));

		public static void print (object message) => Console.WriteLine (message);

		internal void Call (string methodName, object value)
		{
			MethodInfo m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke (this, m.GetParameters ().Length == 0 ? null : new[] { value });
		}
	}

	public class AudioSource : Behaviour
	{
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
	}

	public static class AudioListener
	{
		public static bool pause;
		public static float volume = 1f;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key) => Engine.pressed == key;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max) => random.Next (min, max);
	}

	public static class Application
	{
		public static int loadedLevel => Engine.level;

		public static string loadedLevelName => Engine.levels[Engine.level].name;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (string name) => Engine.pending = Engine.levels.FindIndex (l => l.name == name);

		public static void LoadLevel (int index) => Engine.pending = index;

		public static void OpenURL (string url) => Console.WriteLine ("open " + url);

		/// <summary>Saves the prefs and tells the host to end the program.</summary>
		public static void Quit ()
		{
			PlayerPrefs.Save ();
			Engine.quit = true;
		}
	}

	/// <summary>Kept in a plain text file, a key a line: name, type (s, f or i) and value, tab-separated.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();
		static string file;

		/// <summary>Forgets every key, then reads the file, when there is one.</summary>
		public static void Load (string path)
		{
			file = path;
			prefs.Clear ();
			if (!File.Exists (path)) {
				return;
			}
			foreach (string[] f in File.ReadAllLines (path).Select (l => l.Split ('\t')).Where (f => f.Length == 3)) {
				prefs[f[0]] = f[1] == "f" ? float.Parse (f[2], CultureInfo.InvariantCulture) : f[1] == "i" ? int.Parse (f[2]) : f[2];
			}
		}

		public static void Save ()
		{
			if (file != null) {
				File.WriteAllLines (file, prefs.Select (p => p.Key + "\t" + (p.Value is float ? "f" : p.Value is int ? "i" : "s") + "\t" + Convert.ToString (p.Value, CultureInfo.InvariantCulture)));
			}
		}

		static T Get<T> (string key, T defaultValue) => prefs.TryGetValue (key, out object v) && v is T t ? t : defaultValue;

		public static string GetString (string key) => Get (key, "");

		public static float GetFloat (string key, float defaultValue = 0f) => Get (key, defaultValue);

		public static int GetInt (string key, int defaultValue = 0) => Get (key, defaultValue);

		public static void SetString (string key, string value) => prefs[key] = value;

		public static void SetFloat (string key, float value) => prefs[key] = value;

		public static void SetInt (string key, int value) => prefs[key] = value;
	}

	/// <summary>
	/// The host's side: the scenes in build order, the loaded scene's objects, and the frame loop.
	/// Awake runs once when an object is first active, Start once before the first Update, and
	/// Update each frame while the object is active and the script enabled.
	/// </summary>
	public static class Engine
	{
		public const float step = 1f / 32f;
		public static readonly List<(string name, Action build)> levels = new List<(string, Action)> ();
		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static bool quit;
		internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)> ();
		internal static float clock;
		internal static int level;
		internal static int? pending;
		internal static KeyCode pressed;

		/// <summary>Builds the scene; its active objects get Awake, then Start.</summary>
		public static void Load (int index)
		{
			objects.Clear ();
			invokes.Clear ();
			level = index;
			levels[index].build ();
			Send ("Awake");
			Send ("Start");
		}

		/// <summary>Escape reads as pressed during the next frame.</summary>
		public static void Press (KeyCode key) => pressed = key;

		public static void Frame ()
		{
			Time.deltaTime = step * Time.timeScale;
			clock += Time.deltaTime;
			Send ("Awake");
			Send ("Start");
			Send ("Update");
			foreach (var i in invokes.Where (i => i.due <= clock).ToArray ()) {
				invokes.Remove (i);
				i.target.Call (i.method, null);
			}
			pressed = KeyCode.None;
			if (pending is int next) {
				pending = null;
				Load (next);
			}
		}

		static void Send (string message)
		{
			foreach (GameObject o in objects.ToArray ()) {
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour> ().ToArray ()) {
					if (!o.activeSelf) {
						break;
					}
					if (message == "Awake" && !b.awoken) {
						b.awoken = true;
					} else if (message == "Start" && b.awoken && b.enabled && !b.started) {
						b.started = true;
					} else if (message != "Update" || !b.started || !b.enabled) {
						continue;
					}
					b.Call (message, null);
				}
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public float fillAmount;
	}
}
