// Stand-in for Unity Ads, not the service: no ads are shown; it prints what it is asked to do.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static bool isInitialized { get; private set; }

		public static void Initialize (string appId, bool testMode) {
			isInitialized = true;
			Debug.Log ("Unity Ads started with " + appId);
		}
		public static bool IsReady () { return isInitialized; }
		public static void Show () { Debug.Log ("Unity ad shown"); }
	}
}
