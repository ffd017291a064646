// Stand-in for the Unity engine, not the engine itself: the static services that the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class PlayerPrefs {
		internal static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		static T Get<T> (string key, T otherwise) { return prefs.TryGetValue (key, out object v) && v is T t ? t : otherwise; }
		public static int GetInt (string key) { return Get (key, 0); }
		public static float GetFloat (string key) { return Get (key, 0f); }
		public static string GetString (string key) { return Get (key, ""); }
		public static void SetInt (string key, int value) { prefs [key] = value; }
		public static void SetFloat (string key, float value) { prefs [key] = value; }
		public static void SetString (string key, string value) { prefs [key] = value; }
	}

	public static class Input {
		public static bool GetKeyDown (KeyCode key) { return Engine.keys.Contains (key); }
		public static int touchCount { get { return Engine.touches.Count; } }
		public static Touch GetTouch (int index) { return Engine.touches [index]; }
	}

	public static class Physics {
		// Hits the nearest active box ahead: rays here run along z, as the camera casts them.
		public static bool Raycast (Ray ray, out RaycastHit hit) {
			hit = new RaycastHit ();
			hit.collider = Engine.Boxes ().Where (c => {
				Vector3 p = c.transform.position - ray.origin;
				return Math.Abs (p.x) <= c.size.x / 2 && Math.Abs (p.y) <= c.size.y / 2 && p.z + c.size.z / 2 >= 0;
			}).OrderBy (c => c.transform.position.z).FirstOrDefault ();
			return hit.collider != null;
		}
	}

	public static class Application {
		public static int loadedLevel;
		// Host side, the stand-in's own: the level last asked for by name, and whether the player quit.
		public static string loadedLevelName;
		public static bool quit;

		public static void LoadLevel (int level) { loadedLevel = level; loadedLevelName = null; Engine.Unload (); }
		public static void LoadLevel (string name) { loadedLevel = -1; loadedLevelName = name; Engine.Unload (); }
		public static void Quit () { quit = true; }
		// No renderer: a blank placeholder image.
		public static void CaptureScreenshot (string file, int superSize) {
			File.WriteAllBytes (file, Convert.FromBase64String ("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4//8/AAX+Av4N70a4AAAAAElFTkSuQmCC"));
		}
		public static void OpenURL (string url) { Debug.Log ("OpenURL " + url); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Time {
		public static float deltaTime;
		internal static float time;
	}

	public static class Resources {
		// A Sprite where a placeholder file lies under Resources/ beside the build, else null.
		public static Object Load (string path, Type type) {
			string dir = Path.Combine (AppContext.BaseDirectory, "Resources", Path.GetDirectoryName (path));
			return Directory.Exists (dir) && Directory.GetFiles (dir, Path.GetFileName (path) + ".*").Length > 0 ? new Sprite { name = path } : null;
		}
	}
}
