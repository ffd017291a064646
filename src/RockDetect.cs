using UnityEngine;

public class RockDetect : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	
	void Update () {

		
	}
	
	/// <summary>
	/// Any rock this body collides with is removed.
	/// </summary>
	void OnCollisionEnter (Collision other)  
	{
		if (other.gameObject.tag == "Rocks") 
		{
			Destroy(other.gameObject);
		}
	}
	
}
