using System;
using UnityEngine;

// The host's part: prefs from a plain text file, the first scene, then a typed command a line.
PlayerPrefs.Load ("playerprefs.txt");
Commands.Start ();
Console.WriteLine (Commands.Status ());
string line;
while ((line = Console.ReadLine ()) != null) {
	bool go = Commands.Run (line);
	Console.WriteLine (Commands.Status ());
	if (!go) {
		break;
	}
}
PlayerPrefs.Save ();
