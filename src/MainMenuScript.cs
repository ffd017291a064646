/*
 * Main menu controller: Awake starts ad setup, Start shows an interstitial once when the RateU
 * flag is set, and Escape opens an exit confirmation dialog that hides the hideAll objects until
 * it is answered.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour {

	admob.Admob adm;

	public GameObject []hideAll;
	public GameObject exitDia;

	bool isExitCalled;
	private static bool isAdCallExit=false;

	void Awake(){
		AdsTest.Instance.InitializAds ();

	}

	// Use this for initialization
	void Start () {
		isExitCalled = false;
		if (PlayerPrefs.GetInt ("RateU")==1) {
			PlayerPrefs.SetInt("RateU",0);
			AdsTest.Instance._ShowHeyZapIntertitial();

		}
	}

	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown (KeyCode.Escape))
		{
			ButtonExit();
		}
	}


	public void ButtonPlay() {

		Application.LoadLevel (1);
	}

	
	public void ButtonMore() {
		
		AdsTest.Instance.MoreApps ();

	}


	public void ButtonYes() {

		Application.Quit ();
	}

	
	public void ButtonNo() {
		
		isExitCalled = false;
		exitDia.SetActive (false);
		foreach (GameObject i in hideAll) {

			i.SetActive(true);
		}
	}

	public void ButtonExit() {
		
		// The isExitCalled guard stops repeated Escape presses from reopening the dialog, and
		// ButtonNo clears it.
		if (!isExitCalled) {
			isExitCalled = true;
			exitDia.SetActive (true);
			foreach (GameObject i in hideAll) {
				
				i.SetActive(false);
			}
		}
	}


}
