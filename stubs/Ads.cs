// Stand-in for Unity Ads (UnityEngine.Advertisements.Advertisement): no ad network. It is ready
// once initialised, and showing an ad writes a line.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		internal static bool initialized;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
		}

		public static bool IsReady()
		{
			return initialized;
		}

		public static void Show()
		{
			Debug.Log("ad shown");
		}
	}
}
