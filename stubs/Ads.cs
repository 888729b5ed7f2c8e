// Stand-in for Unity Ads (UnityEngine.Advertisements: Advertisement, ShowOptions, ShowResult): no
// ad network. It is ready once initialised; showing an ad writes a line and calls back at once with
// how it ended: watched to the end, unless a test says otherwise.
namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public System.Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		internal static bool initialized;

		/// <summary>
		/// How the ads shown end.
		/// </summary>
		internal static ShowResult result = ShowResult.Finished;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
		}

		public static bool IsReady()
		{
			return initialized;
		}

		public static void Show(ShowOptions showOptions)
		{
			Debug.Log("ad shown");
			if (showOptions.resultCallback != null)
			{
				showOptions.resultCallback(result);
			}
		}
	}
}
