using UnityEngine;

public class DriveScript : MonoBehaviour {

	public float steer;
	public float accelerator;
	public bool raceOn;
	public int engineStart;
	public GameObject engineSound;
	public float topSpeed = 10;
	public float power = 5;

	float speed;

	// Update is called once per frame
	void Update () {
		if (engineStart == 1) {
			engineSound.SetActive (true);
		}
		// While a drive button is held, 1 speeds the vehicle up forward, -1 brakes it and then backs it up.
		if (raceOn) {
			speed = System.Math.Clamp (speed + accelerator * power * Time.deltaTime, -topSpeed, topSpeed);
		}
		// Steering, in degrees, turns the vehicle as fast as it moves.
		transform.Rotate (0, steer * speed / topSpeed * Time.deltaTime, 0);
		transform.Translate (0, 0, speed * Time.deltaTime);
	}

	// Called when the drive buttons are let go: brakes the vehicle to rest.
	public void releaseBreak () {
		speed = 0;
	}
}
