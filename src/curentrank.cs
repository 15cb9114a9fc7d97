using UnityEngine;

/// <summary>
/// On the player; gameplaygui enables it only in the "racing" scene. Each frame the rank is one
/// more than the active opponents ahead of the player.
/// </summary>
public class curentrank : MonoBehaviour {
	public static int curntrank;
	public GameObject[] opponents;

	void  Update ()
	{
		int rank = 1;
		foreach (GameObject car in opponents) {
			if (car.activeSelf && car.transform.position.z > transform.position.z) {
				rank++;
			}
		}
		curntrank = rank;
	}
}
