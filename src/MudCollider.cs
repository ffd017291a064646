/*
 * Entering a MudLarge trigger shows dust and a mud image and sets the MudActive flag; the dust
 * hides after four seconds, but the image stays.
 */
using UnityEngine;
using System.Collections;

public class MudCollider : MonoBehaviour {

	public GameObject DustParticles;
	public GameObject MudImage;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("MudActive",0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag== "MudLarge"){
			
			Debug.Log("Bucket");
			DustParticles.SetActive(true);
			MudImage.SetActive(true);
			PlayerPrefs.SetInt("MudActive",1);
			StartCoroutine("Delay");
		}
	}
	IEnumerator Delay(){
		yield return new WaitForSeconds(4.0f);
		DustParticles.SetActive(false);
		// Stopping by name also cancels any other Delay coroutines that are still waiting.
		StopCoroutine("Delay");
	}
}
