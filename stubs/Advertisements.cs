// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad is ever ready unless a test says so,
// and Show answers with the result that a test set; nothing here pays or rewards on its own.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool ready;
		public static ShowResult result = ShowResult.Failed;

		public static bool IsReady () { return ready; }

		public static void Show (string placementId, ShowOptions showOptions)
		{
			Debug.Log ("Advertisement: " + placementId + " " + result);
			if (showOptions.resultCallback != null)
				showOptions.resultCallback (result);
		}
	}
}
