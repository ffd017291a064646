using UnityEngine;

public class TyreRotate : MonoBehaviour {

	public Vector3 forceDirection;
	public float race;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Spins a fixed five degrees per frame, so speed depends on frame rate.
		this.transform.Rotate(-5,0,0);
	}
}
