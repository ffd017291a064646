// Stand-in for the Unity engine, not the engine itself: the scene objects and components that the
// game's scripts call, and no more.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool dead, kept;

		// Takes effect at the end of the frame.
		public static void Destroy (GameObject o) { Engine.doomed.Add (o); }
		public static void DontDestroyOnLoad (GameObject o) { o.kept = true; }
		// As in the engine, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b) { return ReferenceEquals (a, b) || (a is null || a.dead) && (b is null || b.dead); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return base.Equals (o); }
		public override int GetHashCode () { return base.GetHashCode (); }
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name = "New Game Object") {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.scene.Add (this);
		}
		public GameObject gameObject { get { return this; } }
		public void SetActive (bool value) { activeSelf = value; }
		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		public T AddComponent<T> () where T : Component, new () {
			T c = new T { gameObject = this, name = name };
			components.Add (c);
			return c;
		}
		public static GameObject FindWithTag (string tag) { return Engine.Live ().Find (g => g.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag (string tag) { return Engine.Live ().FindAll (g => g.tag == tag).ToArray (); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) { Engine.Run (this, routine, null); }
		public void StartCoroutine (string method) { Engine.Run (this, (IEnumerator)Engine.Call (this, method), method); }
		public void StopCoroutine (string method) { Engine.routines.FindAll (r => r.owner == this && r.name == method).ForEach (r => r.done = true); }
	}

	public class Transform : Component {
		public Vector3 position, localScale = new Vector3 (1, 1, 1);
		Vector3 euler;

		// Kept in 0..360, as the engine reports them.
		public Vector3 localEulerAngles {
			get { return euler; }
			set { euler = new Vector3 (Wrap (value.x), Wrap (value.y), Wrap (value.z)); }
		}
		static float Wrap (float a) { a %= 360; return a < 0 ? a + 360 : a; }
		public void Rotate (float x, float y, float z) { localEulerAngles += new Vector3 (x, y, z); }
		public void Rotate (Vector3 angles) { localEulerAngles += angles; }

		// Moves along the object's own axes: turned about z, then x, then y, as the engine orders Euler angles.
		public void Translate (float x, float y, float z) {
			Spin (euler.z, ref x, ref y);
			Spin (euler.x, ref y, ref z);
			Spin (euler.y, ref z, ref x);
			position += new Vector3 (x, y, z);
		}
		static void Spin (float degrees, ref float u, ref float w) {
			double r = degrees * System.Math.PI / 180, u0 = u;
			u = (float)(u0 * System.Math.Cos (r) - w * System.Math.Sin (r));
			w = (float)(u0 * System.Math.Sin (r) + w * System.Math.Cos (r));
		}
	}

	public class Sprite : Object { }
	public class AudioClip : Object { }

	public class SpriteRenderer : Component {
		public Color color = new Color (1, 1, 1, 1);
		public Sprite sprite;
	}

	// Looks along z; one screen pixel is one unit from the camera's position.
	public class Camera : Behaviour {
		public Ray ScreenPointToRay (Vector3 point) { return new Ray (transform.position + new Vector3 (point.x, point.y, 0), new Vector3 (0, 0, 1)); }
	}

	// A box of the given size about the object's position.
	public class Collider : Component {
		public Vector3 size = new Vector3 (1, 1, 1);
		public bool isTrigger;
	}

	public class Collision {
		public GameObject gameObject;
	}
}

namespace UnityEngine.UI {
	public class Button : Behaviour { }
	public class Image : Behaviour {
		public Sprite sprite;
	}
}
