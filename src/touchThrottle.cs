/*
 * Turns the height of a draggable throttle lever, clamped between y 30.7061 and 34.7061, into a
 * stepped throttle value stored in PlayerPrefs. A touch raycast from hudCamera that begins on the
 * lever sets the horn flag.
 */
using UnityEngine;

public class touchThrottle : MonoBehaviour {

	public Camera hudCamera;
	private RaycastHit hit = new RaycastHit();
	private Ray myRay;
  	public  Touch touch;
  	private int myTouchCount;
  	public  Transform throttle_button; //put your power button in here
  	public AudioClip adio;
	


	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("horn", 0);
		PlayerPrefs.SetFloat("throttle", 0);
		
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.position.y <= (11.1f+19.6061f)){
			transform.position = new Vector3(transform.position.x,(11.1f+19.6061f), transform.position.z);
		}
		
		if(transform.position.y >= 34.7061f){
			transform.position = new Vector3(transform.position.x,34.7061f, transform.position.z);
		}

		// Each band is one unit wide: y 31.2 gives 15 (or 0 when onrunway is set), 32.0 gives 30,
		// 33.0 gives 45 and 34.0 gives 60.
		if( transform.position.y <= (20.6061f+11.1f) && transform.position.y >= (19.6061f+11.1f) ){
				
				if(PlayerPrefs.GetInt("onrunway") == 0){
					PlayerPrefs.SetFloat("throttle",15);
				}
				else{
					PlayerPrefs.SetFloat("throttle",0);
				}
				
		}
		else if( transform.position.y < (21.6061f+11.1f) && transform.position.y >= (20.6061f+11.1f) ){
				
				PlayerPrefs.SetFloat("throttle",30);
		}
		else if( transform.position.y < (22.6061f+11.1f) && transform.position.y >= (21.6061f+11.1f) ){
				
				PlayerPrefs.SetFloat("throttle",45);
		}
		else if( transform.position.y <= (23.6061f+11.1f) && transform.position.y >= (22.6061f+11.1f) ){
				
				PlayerPrefs.SetFloat("throttle",60);
		}



		for(int i = 0; i < Input.touchCount; i++) {
			touch = Input.GetTouch(i);
			myRay = hudCamera.ScreenPointToRay(touch.position);
			
			if( Physics.Raycast( myRay, out hit) ) {
				if( touch.phase == TouchPhase.Began ) {
					myTouchCount=i;
					if( hit.collider.gameObject == this.gameObject) {

						// In this class, only Start resets the horn flag to 0.
						PlayerPrefs.SetInt("horn", 1);
					}
					
				}
				
				if( touch.phase == TouchPhase.Moved ) {
					myTouchCount=i;
					if( hit.collider.gameObject == this.gameObject ) {
						// Dragging scales screen movement by 0.1, so moving 10 pixels up raises
						// the lever 1 unit; the clamp above catches any overshoot on the next
						// frame.
						Vector2 deltaPos = Input.GetTouch(i).deltaPosition;
						if(transform.position.y <= (11.1f+23.6061f)){
							if(transform.position.y >= (11.1f+18.6061f)){
							transform.Translate( 0,deltaPos.y*0.1f,0);
							}
						
						}
					}
				}
			}
		}
		
	
	
	}
}
