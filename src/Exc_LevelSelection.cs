/*
 * Drives the level selection screen: Start alternates between two ad types on each visit, then
 * unlocks level buttons from saved progress, capped at totalLevels. The public button handlers
 * switch between two pages, or show the loading overlay and then load a scene by build index.
 */
using UnityEngine;
using System.Collections;

public class Exc_LevelSelection : MonoBehaviour {

	public GameObject Levelpage1;
	public GameObject Levelpage2;
	
	public int totalLevels;
	private int unlockedLevels;


	public GameObject loading;

	public Sprite newImage;

	public UnityEngine.UI.Button[] levels;


	// Use this for initialization
	void Start () {
		AdsTest.Instance._HideBanner (true);
		PlayerPrefs.SetInt ("Level", 1);
		
		
		// The VehSelectionAds flag flips on each visit, so an AdMob interstitial and a Unity ad
		// take turns.
		if (PlayerPrefs.GetInt ("VehSelectionAds") == 0)
		{
			AdsTest.Instance._ShowAdmobIntertitial();
			PlayerPrefs.SetInt ("VehSelectionAds", 1);	
		}
		else
		{
			if(!UnityEngine.Advertisements.Advertisement.isInitialized)
			{
				UnityEngine.Advertisements.Advertisement.Initialize(AdsTest.Instance.UnityAdID , false);
			}
			StartCoroutine(ShowUnityAdWhenReady());
			
			
			PlayerPrefs.SetInt ("VehSelectionAds", 0);	
			}
		
		
		// A saved value of 3 with totalLevels 10 stays 3, while a saved 12 is cut to 10.
		if (PlayerPrefs.GetInt ("unlockedLevels") <= totalLevels) {
			unlockedLevels = PlayerPrefs.GetInt ("unlockedLevels");
		} else {
			unlockedLevels = totalLevels;
		}
		
		Debug.Log (unlockedLevels);
		for (int i=0; i<levels.Length; i++)
		{
			// The test is inclusive, so unlockedLevels 0 still enables the first button, and 3
			// enables buttons 0 to 3.
			if (i <= unlockedLevels) 
			{
				levels [i].GetComponent<UnityEngine.UI.Image> ().sprite = newImage;
				levels [i].GetComponent<UnityEngine.UI.Button> ().enabled = true;
			} 
			
			
		}
	}
	
	IEnumerator ShowUnityAdWhenReady()
	{
		while (!UnityEngine.Advertisements.Advertisement.IsReady())
			yield return null;
		
		UnityEngine.Advertisements.Advertisement.Show();
	}

	// Update is called once per frame
	void Update () {
	
	}
	public void OpenLevel (int level)
	{
		loading.SetActive (true);
		Application.LoadLevel (level);
	}
	
	public void ButtonBack()
	{
		loading.SetActive (true);
		Application.LoadLevel (Application.loadedLevel-1);
	}

	public void RightButton()
	{
		Levelpage2.SetActive (true);
		Levelpage1.SetActive (false);
	}
	public void LeftButton()
	{
		Levelpage1.SetActive (true);
		Levelpage2.SetActive (false);
	}
}
