// Stand-in for the AdMob ad plugin, not the plugin: no ads are shown; it prints what it is asked to do.
using UnityEngine;

namespace admob {
	public class Admob {
		public void ShowBanner () { Debug.Log ("AdMob banner shown"); }
		public void HideBanner () { Debug.Log ("AdMob banner hidden"); }
		public void ShowInterstitial () { Debug.Log ("AdMob interstitial shown"); }
	}
}
