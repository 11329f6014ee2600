// Stand-in for the Unity Ads SDK, which can't be had here: no network. An ad is ready once Initialize
// got a non-empty game id, and a shown ad is one Debug.Log line.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		static bool initialized;

		public static bool isSupported => true;

		public static void Initialize (string gameId) { initialized = !string.IsNullOrEmpty (gameId); }

		public static bool IsReady (string placementId = null) => initialized;

		public static void Show () { Debug.Log ("Unity Ads: video"); }

		// The viewer watches to the end.
		public static void Show (string placementId, ShowOptions options) {
			Debug.Log ("Unity Ads: " + placementId);
			options.resultCallback?.Invoke (ShowResult.Finished);
		}
	}
}
