using UnityEngine;

public class PointerScript : MonoBehaviour {

	public Transform target;

	/// <summary>
	/// Turns the arrow about the vertical axis to face its target, once a level; "arrowchange" records it.
	/// </summary>
	public void ChangeDirection () {
		if (PlayerPrefs.GetInt ("arrowchange") == 0) {
			Vector3 way = target.position - transform.position;
			transform.localEulerAngles = new Vector3 (0, (float)(System.Math.Atan2 (way.x, way.z) * 180 / System.Math.PI), 0);
			PlayerPrefs.SetInt ("arrowchange", 1);
		}
	}
}
