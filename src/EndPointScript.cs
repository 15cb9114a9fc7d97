using UnityEngine;

/// <summary>
/// Finish line of the "racing" scene: when the player crosses it, the rank becomes the finishing
/// position, and gameplaygui shows the level complete panel in first place, else the knockout one.
/// </summary>
public class EndPointScript : MonoBehaviour {
	public static bool end;
	public static bool knock;
	public static bool lvlwin;
	public static int position;

	void  OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player") {
			position = curentrank.curntrank;
			// Both are set every time, so one finish shows one panel.
			lvlwin = position == 1;
			knock = position != 1;
			end = true;
		}
	}
}
