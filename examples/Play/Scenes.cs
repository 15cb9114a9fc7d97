using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes in build order, built in code as Unity's scene files would lay them out: each
/// script's inspector fields point at objects named after them.
/// </summary>
public static class Scenes
{
	public static readonly string[] stages = { "desert", "bridge", "city", "seaport" };

	public static void Register ()
	{
		Engine.levels.Clear ();
		Engine.levels.Add (("adshow", Menu));
		foreach (string stage in stages) {
			Engine.levels.Add ((stage, () => Race (false)));
		}
		Engine.levels.Add (("racing", () => Race (true)));
	}

	static GameObject Obj (string name, bool active)
	{
		GameObject o = new GameObject (name);
		o.SetActive (active);
		return o;
	}

	/// <summary>An object outside the scene, for Instantiate to copy.</summary>
	static GameObject Prefab (string name)
	{
		GameObject o = new GameObject (name);
		Engine.objects.Remove (o);
		return o;
	}

	/// <summary>
	/// Points each unset public field of the script at a new object of its name: a hidden
	/// GameObject, a shown Text or Image, or sixteen hidden GameObjects.
	/// </summary>
	static T Wire<T> (T script) where T : Component
	{
		foreach (FieldInfo f in typeof (T).GetFields (BindingFlags.Public | BindingFlags.Instance).Where (f => f.GetValue (script) == null)) {
			if (f.FieldType == typeof (GameObject)) {
				f.SetValue (script, Obj (f.Name, false));
			} else if (f.FieldType == typeof (GameObject[])) {
				f.SetValue (script, Enumerable.Range (0, 16).Select (i => Obj (f.Name + i, false)).ToArray ());
			} else if (f.FieldType == typeof (Text)) {
				f.SetValue (script, Obj (f.Name, true).AddComponent<Text> ());
			} else if (f.FieldType == typeof (Image)) {
				f.SetValue (script, Obj (f.Name, true).AddComponent<Image> ());
			}
		}
		return script;
	}

	static void Menu ()
	{
		GameObject menu = Obj ("menu", true);
		mainmenugui gui = Wire (menu.AddComponent<mainmenugui> ());
		menu.AddComponent<AudioSource> ();
		foreach (GameObject shown in new[] { gui.mainmenupanal, gui.rightarowbtbn, gui.musiconbtn, gui.soundonbtn, gui.bridgelok, gui.citylok, gui.seaportlok, gui.cars[0] }) {
			shown.SetActive (true);
		}
		Wire (gui.loadingbar.AddComponent<imageColor> ());
	}

	static void Race (bool racing)
	{
		GameObject canvas = Obj ("canvas", true);
		canvas.tag = "canvs";
		gameplaygui gui = canvas.AddComponent<gameplaygui> ();
		gui.modes = new[] { Mode ("oneway", 10f), Mode ("twoway", -15f), Mode ("timeatack", 10f), Obj ("freeride", false) };
		Wire (gui);
		RaceTimer timer = canvas.AddComponent<RaceTimer> ();
		timer.TimeText = gui.timer;
		Wire (timer);

		GameObject player = Obj ("player", true);
		player.tag = "Player";
		player.AddComponent<Collider> ();
		player.AddComponent<VehicleControl> ().cameras = new[] { Obj ("camera1", true), Obj ("camera2", false), Obj ("camera3", false) };
		roadintantiate road = player.AddComponent<roadintantiate> ();
		road.env = Prefab ("road");
		road.half = 100;
		road.distance = 200;
		curentrank rank = player.AddComponent<curentrank> ();
		rank.opponents = new GameObject[0];
		Obj ("topcollider", true).AddComponent<topcolider> ();
		if (racing) {
			Obj ("finish", true).AddComponent<EndPointScript> ().transform.position = new Vector3 (0f, 0f, 1000f);
			rank.opponents = Enumerable.Range (1, 6).Select (i => Opponent (i)).ToArray ();
		}
	}

	/// <summary>A game mode: hidden until chosen; a traffic mode holds a bus generator.</summary>
	static GameObject Mode (string name, float busSpeed)
	{
		GameObject mode = Obj (name, false);
		traficgnrtr traffic = mode.AddComponent<traficgnrtr> ();
		traffic.bus = Prefab ("bus");
		traffic.bus.AddComponent<Collider> ();
		traffic.bus.AddComponent<traficmove> ().speed = busSpeed;
		traffic.numbrofbus = 5;
		traffic.min = 100;
		traffic.max = 2000;
		return mode;
	}

	/// <summary>An AI car a few metres ahead of the start, driving on at its own speed.</summary>
	static GameObject Opponent (int i)
	{
		GameObject car = Obj ("opponent" + i, true);
		car.transform.position = new Vector3 (0f, 0f, 5f * i);
		car.AddComponent<Collider> ();
		car.AddComponent<traficmove> ().speed = 20f + 5f * i;
		return car;
	}
}
