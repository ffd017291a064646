// Replacement for the iTween tween library, not the library: only what ItweenScaling calls. MoveTo goes
// along x and z to the values given and back, evenly over "time" seconds each way, for ever (linear, ping-pong).
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType { linear }
	public enum LoopType { pingPong }

	Vector3 from, to;
	float time, elapsed;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2) {
			hash [args [i]] = args [i + 1];
		}
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		iTween tween = target.AddComponent<iTween> ();
		tween.from = target.transform.position;
		tween.to = new Vector3 ((float)args ["x"], tween.from.y, (float)args ["z"]);
		tween.time = (float)args ["time"];
	}

	void Update () {
		elapsed += Time.deltaTime;
		float k = elapsed / time % 2;
		if (k > 1) {
			k = 2 - k;
		}
		transform.position = new Vector3 (from.x + (to.x - from.x) * k, from.y, from.z + (to.z - from.z) * k);
	}
}
