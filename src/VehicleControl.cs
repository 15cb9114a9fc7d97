using UnityEngine;

/// <summary>
/// The player's car: turns the HUD's pedal flags into speed (km/h) and movement, and keeps the
/// race's figures in statics that gameplaygui, RaceTimer and topcolider read and set.
/// </summary>
public class VehicleControl : MonoBehaviour {
	public static float score;
	public static float sp;
	public static float distance;
	public static int nearmiss;
	public static bool miror;
	public static bool gameovr;
	public static bool ispause;
	public static bool slowcam;
	public static bool cam;
	public static bool stop;
	public static bool forward;
	public static bool boost;
	public static bool trigger;
	public float topspeed = 200f;
	public float boostspeed = 300f;
	// km/h gained or lost per second: pedal (boost twice as fast), brake and rolling with no pedal.
	public float acceleration = 25f;
	public float brake = 100f;
	public float drag = 10f;
	public GameObject[] cameras;
	int camnum;

	void  Start ()
	{
		// The statics outlive scene loads, so a new or replayed race starts again from 0.
		score = 0f;
		sp = 0f;
		distance = 0f;
		nearmiss = 0;
		gameovr = false;
		ispause = false;
		slowcam = false;
		cam = false;
		stop = false;
		forward = false;
		boost = false;
		trigger = false;
		// gameplaygui shows the mirror screen on a crash while this is set, then clears it.
		miror = true;
	}

	void  Update ()
	{
		float top = boost ? boostspeed : topspeed;
		bool pedal = forward || boost;
		if (stop) {
			sp = System.Math.Max (0f, sp - brake * Time.deltaTime);
		} else if (pedal && sp < top) {
			sp = System.Math.Min (top, sp + (boost ? 2f : 1f) * acceleration * Time.deltaTime);
		} else if (!pedal || sp > top) {
			sp = System.Math.Max (pedal ? top : 0f, sp - drag * Time.deltaTime);
		}
		// km/h to metres this frame.
		float metres = sp / 3.6f * Time.deltaTime;
		transform.position = transform.position + transform.forward * metres;
		distance += metres / 1000f;
		score += metres;
		if (cam) {
			cameras[camnum].SetActive (false);
			camnum = (camnum + 1) % cameras.Length;
			cameras[camnum].SetActive (true);
			cam = false;
		}
	}

	void  OnTriggerEnter (Collider other)
	{
		// A near miss: the car enters a traffic car's zone.
		if (other.GetComponent<traficmove> () != null) {
			nearmiss++;
			trigger = true;
		}
	}

	void  OnTriggerExit (Collider other)
	{
		trigger = false;
	}
}
