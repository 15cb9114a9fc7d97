using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The typed commands: the host's input. A public method of a script in the scene clicks that
/// button; the rest press Escape, let time run, or bring collisions and trigger zones to the
/// scripts as the engine's physics would. Each command but wait ends with one frame.
/// </summary>
public static class Commands
{
	/// <summary>Registers the scenes, loads the first, "adshow", and runs its first frame.</summary>
	public static void Start ()
	{
		Engine.quit = false;
		Scenes.Register ();
		Engine.Load (0);
		Engine.Frame ();
	}

	/// <summary>Runs one command; false once the program is to end.</summary>
	public static bool Run (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return true;
		}
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		switch (words[0]) {
		case "esc":
			Engine.Press (KeyCode.Escape);
			break;
		case "wait":
			Wait (float.Parse (words[1], CultureInfo.InvariantCulture));
			return !Engine.quit;
		case "crash":
			Find<topcolider> ()?.gameObject.SendMessage ("OnCollisionEnter", new Collision ());
			break;
		case "pass":
			Collider bus = Find<traficmove> ()?.GetComponent<Collider> ();
			if (player == null || bus == null) {
				Console.WriteLine ("no traffic here");
				break;
			}
			player.SendMessage ("OnTriggerEnter", bus);
			Wait (1f);
			player.SendMessage ("OnTriggerExit", bus);
			break;
		case "finish":
			EndPointScript end = Find<EndPointScript> ();
			if (player == null || end == null) {
				Console.WriteLine ("no finish line here");
				break;
			}
			player.transform.position = end.transform.position;
			Engine.Frame ();
			end.gameObject.SendMessage ("OnTriggerEnter", player.GetComponent<Collider> ());
			break;
		default:
			MonoBehaviour script = Engine.objects.SelectMany (o => o.GetComponents<MonoBehaviour> ())
				.FirstOrDefault (s => s.GetType ().GetMethod (words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes) != null);
			if (script == null) {
				Console.WriteLine ("no button " + words[0] + " here");
				return true;
			}
			script.GetType ().GetMethod (words[0], Type.EmptyTypes).Invoke (script, null);
			break;
		}
		Engine.Frame ();
		return !Engine.quit;
	}

	static void Wait (float seconds)
	{
		for (int i = 0; i < Math.Round (seconds / Engine.step) && !Engine.quit; i++) {
			Engine.Frame ();
		}
	}

	/// <summary>The first active object in the scene with that script.</summary>
	static T Find<T> () where T : Component
	{
		return Engine.objects.Where (o => o.activeSelf).Select (o => o.GetComponent<T> ()).FirstOrDefault (c => c != null);
	}

	/// <summary>The scene, its active objects, every non-empty text and the saved coins.</summary>
	public static string Status ()
	{
		var shown = Engine.objects.Where (o => o.activeSelf);
		var names = shown.Where (o => o.GetComponent<Text> () == null).GroupBy (o => o.name)
			.Select (g => g.Count () > 1 ? g.Key + " x" + g.Count () : g.Key);
		var texts = shown.Select (o => o.GetComponent<Text> ()).Where (t => t != null && t.enabled && t.text != "")
			.Select (t => t.gameObject.name + "=" + t.text);
		return "[" + Application.loadedLevelName + "] " + string.Join (", ", names) + " | " + string.Join (", ", texts)
			+ " | coins " + PlayerPrefs.GetFloat ("HighScore", 0f).ToString ("f0");
	}
}
