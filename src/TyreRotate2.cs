using UnityEngine;

public class TyreRotate2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		this.transform.Rotate(5,0,0);
	}
}
