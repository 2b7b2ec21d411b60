// Stand-in for the Unity Ads module (UnityEngine.Advertisements). It is never initialised here, so
// no ad is ever ready.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady () => false;

		public static void Show ()
		{
			Console.WriteLine ("[ad] Unity Ads video shown");
		}
	}
}
