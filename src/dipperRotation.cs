/*
 * Tilts this object about its local X axis at 15 degrees per second, using joystick values read
 * from PlayerPrefs, and switches the ExcavatorSound object on or off.
 */
using UnityEngine;

public class dipperRotation : MonoBehaviour {

	public GameObject ExcavatorSound;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetFloat("y") > 0 && PlayerPrefs.GetFloat("x") > -0.5 && PlayerPrefs.GetFloat("x") < 0.5){

			// Euler X runs from 0 to 360, so rotation is allowed only below 30 or above 290
			// degrees.
			if(transform.localEulerAngles.x < (-90+120) || transform.localEulerAngles.x > (190+100)){
				transform.Rotate(new Vector3(-15* Time.deltaTime,0,0));
				ExcavatorSound.SetActive(true);
			}
		
			if(transform.localEulerAngles.x >= 287){
				if(transform.localEulerAngles.x <= 293){
					transform.localEulerAngles = new Vector3(291,0,0);		
				}
			}

		}


		// The sound stops only when all four axes read exactly zero.
		if(PlayerPrefs.GetFloat("y") == 0 && PlayerPrefs.GetFloat("x") == 0 && PlayerPrefs.GetFloat("y1") == 0 && PlayerPrefs.GetFloat("x1") == 0){
			ExcavatorSound.SetActive(false);
		}


		if(PlayerPrefs.GetFloat("y") < 0 && PlayerPrefs.GetFloat("x") > -0.5 && PlayerPrefs.GetFloat("x") < 0.5){
			
			if(transform.localEulerAngles.x < (-90+120) || transform.localEulerAngles.x > (190+100)){
				transform.Rotate(new Vector3(15 * Time.deltaTime,0,0));
				ExcavatorSound.SetActive(true);
		     }
				
			// An angle from 30 to 33 is set to 29, which puts it back inside the allowed band.
			if(transform.localEulerAngles.x >= (-90+120)){
				if(transform.localEulerAngles.x <= (-87+120)){
					transform.localEulerAngles = new Vector3(29,0,0);		
				}
			}
			
		}

	}
}
