// A plain stand-in for the Unity Ads service, which can't be had here: it is initialized at once
// and shows no real ad. A test may set isSupported and isInitialized.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported = true;
		public static bool isInitialized;
		public static void Initialize(string gameId, bool testMode) => isInitialized = true;
		public static bool IsReady() => isInitialized;
		public static void Show() => System.Console.WriteLine("ad shown");
	}
}
