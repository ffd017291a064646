/*
 * Ends the level once every rawroad object is gone, since each one is destroyed on contact, then
 * saves progress, earnings and remaining time and loads the Game Over scene.
 */
using UnityEngine;

public class RoadRoller : MonoBehaviour {

	public GameObject[] patches; 
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	
	void Update () {

		patches = GameObject.FindGameObjectsWithTag("rawroad");
		if(patches.Length == 0){
			// Progress only grows: in build index 5 it is raised to 3, and a higher saved value is
			// kept.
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
		if(other.gameObject.tag == "rawroad")
		{
			Destroy(other.gameObject);
		}
	}

}
