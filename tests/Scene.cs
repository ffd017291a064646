using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test builds its objects as a scene would, on an empty stand-in engine, and reads what is printed.
public abstract class Scene {
	protected StringWriter printed = new StringWriter ();

	protected Scene () {
		Engine.Reset ();
		Console.SetOut (printed);
	}

	protected static GameObject Thing (string name, bool active = true) {
		GameObject thing = new GameObject (name);
		thing.SetActive (active);
		return thing;
	}

	protected static GameObject Box (string name, Vector3 at, string tag = "Untagged", bool trigger = false) {
		GameObject box = Thing (name);
		box.tag = tag;
		box.transform.position = at;
		box.AddComponent<Collider> ().isTrigger = trigger;
		return box;
	}

	protected static HudCameraScript Hud (float seconds) {
		GameObject camera = Thing ("HUD camera");
		camera.tag = "Hud Camera";
		HudCameraScript hud = camera.AddComponent<HudCameraScript> ();
		hud.remaningTime = seconds;
		return hud;
	}

	// A touch for the next frame at a screen place, seen through a camera at x = y = 0, then the frame.
	protected static void Touch (float x, float y, TouchPhase phase, float dy = 0) {
		Engine.touches.Add (new Touch { position = new Vector2 (x, y), phase = phase, deltaPosition = new Vector2 (0, dy) });
		Engine.Frame ();
	}
}
