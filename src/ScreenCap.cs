using UnityEngine;

public class ScreenCap : MonoBehaviour {
	int m;
	// Use this for initialization
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	if( Input.GetKeyDown(KeyCode.Return) ){
			// Each Return press saves a shot at three times screen resolution, numbered from the
			// stored counter.
			Application.CaptureScreenshot("transport"+PlayerPrefs.GetInt("Screen")+".png", 3);
			PlayerPrefs.SetInt ("Screen",PlayerPrefs.GetInt("Screen")+1);
		}
	
	}
}
