// Stand-in for Unity Ads (UnityEngine.Advertisements): each call prints one line of what it would
// show. No network.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Initialize (string gameId, bool testMode) => Console.WriteLine ("ad: Unity Ads initialized for " + gameId);

		public static void Show () => Console.WriteLine ("ad: Unity Ads video shown");
	}
}
