/*
 * Hides the referenced HudCameraScript's steering object every frame.
 */
using UnityEngine;
public class Steering : MonoBehaviour {
	public HudCameraScript Stering;
	void Start () 
	{
		
	}	
	void Update () 
	{
		Stering.steering.SetActive(false);	
	}
}
