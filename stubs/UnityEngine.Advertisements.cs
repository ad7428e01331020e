// Stand-in for the Unity ads SDK (UnityEngine.Advertisements): no ad is served. It is ready from the
// frame after Initialize; a show is logged, and a rewarded one calls back Finished.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement {
		static float? initialized;

		public static void Initialize (string gameId, bool testMode) { initialized = Time.time; }
		public static bool IsReady () { return initialized < Time.time; }
		public static void Show () { Show ("interstitial", null); }
		public static void Show (string placementId, ShowOptions showOptions) {
			Debug.Log ("Advertisement shown: " + placementId);
			showOptions?.resultCallback?.Invoke (ShowResult.Finished);
		}
	}
}
