using UnityEngine;
using UnityEngine.Advertisements;
using Heyzap;

public class AdsTest : MonoBehaviour {

	public string UnityAdID = "1234567";
	public string MoreAppsURL = "market://search?q=pub:Publisher";

	admob.Admob adm = new admob.Admob ();
	static AdsTest instance;

	/// <summary>
	/// Made on first use, on an object kept across level loads, so whichever scene asks first gets it.
	/// </summary>
	public static AdsTest Instance {
		get {
			if (instance == null) {
				GameObject ads = new GameObject ("AdsTest");
				DontDestroyOnLoad (ads);
				instance = ads.AddComponent<AdsTest> ();
			}
			return instance;
		}
	}

	public void InitializAds () {
		adm.ShowBanner ();
		HeyzapAds.Start ();
		Advertisement.Initialize (UnityAdID, false);
	}

	public void _HideBanner (bool hide) {
		if (hide) {
			adm.HideBanner ();
		} else {
			adm.ShowBanner ();
		}
	}

	public void _ShowAdmobIntertitial () {
		adm.ShowInterstitial ();
	}

	public void _ShowHeyZapIntertitial () {
		HeyzapAds.ShowInterstitial ();
	}

	public void MoreApps () {
		Application.OpenURL (MoreAppsURL);
	}
}
