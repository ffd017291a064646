using UnityEngine;

public class ItweenScaling : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Moves rather than scales, using the object's scale times three as target x and z,
		// bouncing back and forth every half second.
		iTween.MoveTo(gameObject, iTween.Hash(
			"x",transform.localScale.x*3,
			"z",transform.localScale.z*3,
			"easeType",iTween.EaseType.linear,
			"loopType",iTween.LoopType.pingPong,
			"time",0.5f));
	}

	// Update is called once per frame
	void Update () {
	
	}
}
