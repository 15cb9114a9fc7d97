// Stand-in for the share plug-in: prints one line of what it would send. No network.
using System;

public static class SocialNetworks
{
	public static void ShareURL (string text, string url) => Console.WriteLine ("share: " + text + " " + url);
}
