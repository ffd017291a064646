using UnityEngine;

public class HudCameraScript : MonoBehaviour {

	public GameObject steering;
	public float remaningTime;

	// Update is called once per frame
	void Update () {
		// Counts the level's remaining seconds down, not below 0.
		remaningTime -= Time.deltaTime;
		if (remaningTime < 0) {
			remaningTime = 0;
		}
	}
}
