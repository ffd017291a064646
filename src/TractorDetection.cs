/*
 * Counts the remaining patch and corn objects, each destroyed on contact, and completes the level
 * when none are left, saving progress, earnings and remaining time.
 */
using UnityEngine;

public class TractorDetection : MonoBehaviour {

	public GameObject[] patches; 
	public GameObject[] corns;
	public bool field2;
	public GameObject arow;
	
	// Use this for initialization
	void Start () 
	{
		PlayerPrefs.SetInt ("arrowchange", 0);
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// These checks use the arrays from the previous frame, or the Inspector values on the
		// first frame, because the tag lookups below refresh them only afterwards.
		if (corns.Length < 357 && field2) {
			arow.SetActive(true);
			GameObject.FindWithTag("arrow").GetComponent<PointerScript>().ChangeDirection();
		}
		if (patches.Length < 301 && field2) {
			arow.SetActive(true);
			GameObject.FindWithTag("arrow").GetComponent<PointerScript>().ChangeDirection();
		}
		corns = GameObject.FindGameObjectsWithTag ("corn");
		patches = GameObject.FindGameObjectsWithTag ("patch");
		if (patches.Length == 0 && corns.Length == 0) {
			
			// The unlocked count is raised to the build index minus two and is never lowered.
			if(PlayerPrefs.GetInt("unlockedLevels") < Application.loadedLevel-2){
				PlayerPrefs.SetInt("unlockedLevels",Application.loadedLevel-2);
			}

			PlayerPrefs.SetInt("Earning",200);
			PlayerPrefs.SetInt("Time",(int)GameObject.FindWithTag("Hud Camera").GetComponent<HudCameraScript>().remaningTime);
			PlayerPrefs.SetString("GameOver","LevelComplete");
			Application.LoadLevel("Game Over");
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "patch")
		{
			Destroy(other.gameObject);
		}
		if(other.gameObject.tag == "corn")
		{
			Destroy(other.gameObject);
		}
	}

}
