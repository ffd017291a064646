/*
 * Maps touches on six sprite buttons, raycast from Camra, onto the DriveScript of the vehicle
 * chosen by the saved Vehicle value. Pressing a button dims it and sets steering or acceleration,
 * and lifting a finger over any of the six restores all of them and zeroes the inputs. The race
 * and break buttons write accelerator to Vehicle2 directly, but they set engine start on the
 * chosen vehicle.
 */
using UnityEngine;

public class touchrace :MonoBehaviour {
	
	
	
	public Camera Camra;
	private RaycastHit hit = new RaycastHit();
	private Ray myRay;
  	public  Touch touch;
  	private int myTouchCount;
	
	public GameObject raceTruck;
	public GameObject breakTruck;
	public GameObject raceButtonRight;
	public GameObject raceButtonLeft;
	public GameObject race;
	public GameObject breakButton;
	
	public GameObject Vehicle1;
	public GameObject Vehicle2;
	public GameObject vehicle3;
	[HideInInspector]
	public GameObject Vehicle;
	[HideInInspector]
	public DriveScript driveScript;
	
	/// <summary>
	/// This only takes effect while the saved Vehicle value is not 1, 2 or 3, because Update
	/// reassigns Vehicle every frame.
	/// </summary>
	public void SwitchVehicleHere(){
		Vehicle = vehicle3;
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Any other saved value keeps the previous Vehicle, and driveScript is fetched again every
		// frame from whichever vehicle is current.
		if (PlayerPrefs.GetInt("Vehicle") == 1) {
			Vehicle = Vehicle1;
		}
		
		if (PlayerPrefs.GetInt("Vehicle") == 2) {
			
			Vehicle = Vehicle2;
		}
		if (PlayerPrefs.GetInt("Vehicle") == 3) {
			
			Vehicle = vehicle3;
		}
		
		
		driveScript = Vehicle.GetComponent<DriveScript>();
		
		if (Input.touchCount > 0)
		{
			for(int i = 0; i < Input.touchCount; i++) {
				touch = Input.GetTouch(i);
				
				myRay = Camra.ScreenPointToRay (touch.position);
				
				// Touches whose ray hits nothing are ignored entirely.
				if( Physics.Raycast( myRay, out hit) ) {
					if( touch.phase == TouchPhase.Began) {
						if(hit.collider.gameObject == raceButtonRight.gameObject)
						{
							Debug.Log("*****************race button right ***************************");
							// Alpha 0.5 marks a held button; 255f/255 is simply 1.
							raceButtonRight.GetComponent<SpriteRenderer>().color = new Color(255f/255, 255f/255, 255f/255, 0.5f);
							// Steering jumps straight to 25 for right or -25 for left, with no
							// gradual ramp.
							driveScript.steer = 25;
						}
						
						if(hit.collider.gameObject == raceButtonLeft.gameObject)
						{
							Debug.Log("*****************race button  left***************************");
							
							
							raceButtonLeft.GetComponent<SpriteRenderer>().color = new Color(255f/255, 255f/255, 255f/255, 0.5f);
							driveScript.steer = -25;
						}
						if(hit.collider.gameObject == race.gameObject)
						{
							Debug.Log("*****************race button ***************************");
							race.GetComponent<SpriteRenderer>().color = new Color(255f/255, 255f/255, 255f/255, 0.5f);
							
							Vehicle2.GetComponent<DriveScript >().accelerator = 1;
							Vehicle2.GetComponent<DriveScript>().raceOn = true;
							driveScript.engineStart = 1;
						}
						
						if(hit.collider.gameObject == breakButton.gameObject)
						{
							
							breakButton.GetComponent<SpriteRenderer>().color = new Color(255f/255, 255f/255, 255f/255, 0.5f);
							Vehicle2.GetComponent<DriveScript >().accelerator = -1;
							Vehicle2.GetComponent<DriveScript>().raceOn = true;
							driveScript.engineStart = 1;
						}
						
						if(hit.collider.gameObject == raceTruck.gameObject)
						{
							Debug.Log("*****************race button truck***************************");
							
							// The truck buttons act on the chosen vehicle and leave engineStart
							// unchanged.
							driveScript.accelerator = 1;
							driveScript.raceOn = true;
							
							
						}
						
						if(hit.collider.gameObject == breakTruck.gameObject )
						{
							Debug.Log("*****************break button truck***************************");
							
							driveScript.accelerator = -1;
							driveScript.raceOn = true;
							
							
						}
					}
					// A reset needs the ray at lift-off to hit one of the buttons, so a finger
					// that slides off before lifting leaves the inputs as they were.
					if( touch.phase == TouchPhase.Ended && (hit.collider.gameObject == raceTruck.gameObject | hit.collider.gameObject == breakTruck.gameObject | hit.collider.gameObject == breakButton.gameObject | hit.collider.gameObject == race.gameObject | hit.collider.gameObject == raceButtonLeft.gameObject | hit.collider.gameObject == raceButtonRight.gameObject) )
					{
						{
							raceButtonRight.GetComponent<SpriteRenderer>().color = new Color(255f/255, 255f/255, 255f/255, 255f/255);
							raceButtonLeft.GetComponent<SpriteRenderer>().color = new Color(255f/255, 255f/255, 255f/255, 255f/255);
							breakButton.GetComponent<SpriteRenderer>().color = new Color(255f/255, 255f/255, 255f/255, 255f/255);
							race.GetComponent<SpriteRenderer>().color = new Color(255f/255, 255f/255, 255f/255, 255f/255);
							
							// The truck button sprites are reloaded from Resources on each
							// release.
							breakTruck.GetComponent<SpriteRenderer>().sprite = (Sprite)Resources.Load("2D/GamePlay/Break", typeof(Sprite));
							raceTruck.GetComponent<SpriteRenderer>().sprite= (Sprite)Resources.Load("2D/GamePlay/Race Right", typeof(Sprite));
							
							// Every input is cleared at once, so lifting one finger also stops
							// steering held by another finger.
							driveScript.steer = 0;
							driveScript.accelerator = 0;
							driveScript.raceOn = false;
							driveScript.releaseBreak();
						}
						
					}
				}
				
			}
		}
		
	
	}
}
