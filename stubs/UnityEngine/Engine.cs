// Stand-in for the Unity engine's player loop, not the engine itself. Host side, the stand-in's own:
// Reset, keys, touches and Frame stand for what the engine and the device do; no script calls them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		// Host side: the keys pressed and the touches of the next frame.
		public static List<KeyCode> keys = new List<KeyCode> ();
		public static List<Touch> touches = new List<Touch> ();

		internal static List<GameObject> scene = new List<GameObject> ();
		internal static List<GameObject> doomed = new List<GameObject> ();
		internal static List<Routine> routines = new List<Routine> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		internal class Routine { public MonoBehaviour owner; public string name; public IEnumerator body; public float resume; public bool done; }

		// Host side: starts afresh, with an empty scene and empty PlayerPrefs.
		public static void Reset () {
			scene.ForEach (End);
			foreach (IList list in new IList[] { scene, doomed, routines, keys, touches })
				list.Clear ();
			touching.Clear ();
			PlayerPrefs.prefs.Clear ();
			Application.loadedLevel = 0;
			Application.loadedLevelName = null;
			Application.quit = false;
		}

		// Host side: runs one frame that lasts the given seconds.
		public static void Frame (float seconds = 0.02f) {
			Time.deltaTime = seconds;
			Time.time += seconds;
			Routine[] waiting = routines.ToArray ();
			List<MonoBehaviour> all = Live ().SelectMany (g => g.components.OfType<MonoBehaviour> ()).Where (b => b.enabled).ToList ();
			List<MonoBehaviour> fresh = all.FindAll (b => !b.started);
			fresh.ForEach (b => b.started = true);
			fresh.ForEach (b => Call (b, "Awake"));
			fresh.ForEach (b => Call (b, "Start"));
			Touching ();
			all.ForEach (b => Call (b, "Update"));
			foreach (Routine r in waiting)
				if (r.resume <= Time.time)
					Step (r);
			doomed.ForEach (End);
			doomed.Clear ();
			scene.RemoveAll (g => g.dead);
			keys.Clear ();
			touches.Clear ();
		}

		internal static List<GameObject> Live () { return scene.FindAll (g => g.activeSelf && !g.dead); }
		internal static List<Collider> Boxes () { return Live ().Select (g => g.GetComponent<Collider> ()).Where (c => c != null).ToList (); }

		static void End (GameObject g) {
			g.dead = true;
			g.components.ForEach (c => c.dead = true);
		}

		// Ends the scene's objects, but those kept by DontDestroyOnLoad.
		internal static void Unload () {
			scene.FindAll (g => !g.kept).ForEach (End);
			scene.RemoveAll (g => g.dead);
		}

		// Finds the method by name, private or not, as the engine does.
		internal static object Call (MonoBehaviour b, string method, params object[] args) {
			MethodInfo m = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return b.dead ? null : m?.Invoke (b, args);
		}

		// Boxes that start to overlap: OnTriggerEnter to both if either is a trigger, else OnCollisionEnter.
		static void Touching () {
			List<Collider> boxes = Boxes ();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++) {
					Collider a = boxes [i], b = boxes [j];
					Vector3 d = a.transform.position - b.transform.position, s = a.size + b.size;
					if (System.Math.Abs (d.x) * 2 >= s.x || System.Math.Abs (d.y) * 2 >= s.y || System.Math.Abs (d.z) * 2 >= s.z) {
						touching.Remove ((a, b));
						continue;
					}
					if (!touching.Add ((a, b)))
						continue;
					Send (a, b, a.isTrigger || b.isTrigger);
					Send (b, a, a.isTrigger || b.isTrigger);
				}
		}

		static void Send (Collider to, Collider other, bool trigger) {
			foreach (MonoBehaviour b in to.gameObject.components.OfType<MonoBehaviour> ().ToList ())
				Call (b, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? other : new Collision { gameObject = other.gameObject });
		}

		internal static void Run (MonoBehaviour owner, IEnumerator body, string name) {
			Routine r = new Routine { owner = owner, body = body, name = name };
			routines.Add (r);
			Step (r);
		}

		// yield null waits one frame, WaitForSeconds waits game time.
		static void Step (Routine r) {
			if (r.done || r.owner.dead || !r.body.MoveNext ())
				routines.Remove (r);
			else
				r.resume = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
		}
	}
}
