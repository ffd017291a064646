// Stand-in for the HeyZap ad SDK, not the SDK: no ads are shown; it prints what it is asked to do.
using UnityEngine;

namespace Heyzap {
	public static class HeyzapAds {
		public static void Start () { Debug.Log ("HeyZap started"); }
		public static void ShowInterstitial () { Debug.Log ("HeyZap interstitial shown"); }
	}
}
