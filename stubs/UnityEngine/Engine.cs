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
		internal static List<Object> doomed = new List<Object> ();
		internal static List<Routine> routines = new List<Routine> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		static int frameCount;

		internal class Routine {
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public float resume;
			public int frame;
			public bool done;
		}

		// Host side: starts afresh, with an empty scene and empty PlayerPrefs.
		public static void Reset () {
			scene.ForEach (End);
			scene.Clear ();
			doomed.Clear ();
			routines.Clear ();
			touching.Clear ();
			keys.Clear ();
			touches.Clear ();
			PlayerPrefs.prefs.Clear ();
			Time.time = Time.deltaTime = 0;
			Application.loadedLevel = 0;
			Application.loadedLevelName = null;
			Application.quit = false;
		}

		// Host side: runs one frame that lasts the given seconds.
		public static void Frame (float seconds = 0.02f) {
			frameCount++;
			Time.deltaTime = seconds;
			Time.time += seconds;
			List<MonoBehaviour> all = Live ().SelectMany (g => g.components.OfType<MonoBehaviour> ()).Where (b => b.enabled).ToList ();
			List<MonoBehaviour> fresh = all.FindAll (b => !b.started);
			fresh.ForEach (b => b.started = true);
			fresh.ForEach (b => Call (b, "Awake"));
			fresh.ForEach (b => Call (b, "Start"));
			Touching ();
			all.ForEach (b => Call (b, "Update"));
			foreach (Routine r in routines.ToArray ())
				if (r.frame < frameCount && r.resume <= Time.time)
					Step (r);
			foreach (Object o in doomed) {
				if (o is GameObject g) End (g);
				else if (o is Component c) { c.dead = true; c.gameObject.components.Remove (c); }
			}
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
					float[] pa = a.transform.position.Axes (), pb = b.transform.position.Axes (), sa = a.size.Axes (), sb = b.size.Axes ();
					if (Enumerable.Range (0, 3).Any (k => System.Math.Abs (pa [k] - pb [k]) >= (sa [k] + sb [k]) / 2)) {
						touching.Remove ((a, b));
						continue;
					}
					if (!touching.Add ((a, b)))
						continue;
					bool trigger = a.isTrigger || b.isTrigger;
					Send (a.gameObject, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? b : new Collision { gameObject = b.gameObject });
					Send (b.gameObject, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? a : new Collision { gameObject = a.gameObject });
				}
		}

		static void Send (GameObject g, string message, object arg) {
			g.components.OfType<MonoBehaviour> ().ToList ().ForEach (b => Call (b, message, arg));
		}

		internal static void Run (MonoBehaviour owner, IEnumerator body, string name) {
			Routine r = new Routine { owner = owner, body = body, name = name };
			routines.Add (r);
			Step (r);
		}

		// yield null waits one frame, WaitForSeconds waits game time.
		static void Step (Routine r) {
			r.frame = frameCount;
			if (r.done || r.owner.dead || !r.body.MoveNext ())
				routines.Remove (r);
			else
				r.resume = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
		}
	}
}
