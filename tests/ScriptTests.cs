/*
 * Checks single scripts. Each test builds what a script needs, sets PlayerPrefs, keys or touches,
 * runs frames of a chosen length and compares transforms, prefs, files or active flags. Touches go
 * through Scene.Touch with a camera at the origin, so a ray starts at the touch's own x and y and
 * hits the box there.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ScriptTests : Scene {

	[Fact]
	public void DipperFollowsTheStickAndSnapsAtItsLimits () {
		dipperRotation dipper = Thing ("Dipper").AddComponent<dipperRotation> ();
		dipper.ExcavatorSound = Thing ("Sound", false);
		// Stick y and x, the angle before a one-second frame and after it.
		float[,] steps = { { 1, 0.4f, 0, 345 }, { 1, 0.4f, 289, 291 }, { 1, 0.6f, 0, 0 }, { -1, 0, 0, 15 }, { -1, 0, 31, 29 } };
		// With y = 1 and x = 0.4, the dipper is expected to turn 15° in the second, from 0 to 345.
		// x = 0.6 holds it still, and y = −1 turns it 15° the other way. Started at 289 or 31, it
		// lands on 291 or 29.
		for (int i = 0; i < 5; i++) {
			PlayerPrefs.SetFloat ("y", steps [i, 0]);
			PlayerPrefs.SetFloat ("x", steps [i, 1]);
			dipper.transform.localEulerAngles = new Vector3 (steps [i, 2], 0, 0);
			Engine.Frame (1);
			Assert.Equal (steps [i, 3], dipper.transform.localEulerAngles.x, 3);
			Assert.True (dipper.ExcavatorSound.activeSelf);
		}
		// A y of 0 is expected to silence the sound.
		PlayerPrefs.SetFloat ("y", 0);
		Engine.Frame ();
		Assert.False (dipper.ExcavatorSound.activeSelf);
	}

	[Fact]
	public void RocksThatTheBodyHitsAreRemoved () {
		Box ("Excavator", new Vector3 (0, 0, 0)).AddComponent<RockDetect> ();
		Box ("Rock", new Vector3 (0, 0, 0.5f), "Rocks");
		Box ("Tree", new Vector3 (0, 0, 0.5f), "Tree");
		// Engine.Frame calls Start before it checks overlaps, and these boxes overlap from the
		// start at 0.5 apart in z, so contact comes in the first frame.
		Engine.Frame ();
		// Destroy takes effect at the end of the frame and FindWithTag skips dead objects, so the
		// rock is already gone here.
		Assert.Null (GameObject.FindWithTag ("Rocks"));
		Assert.NotNull (GameObject.FindWithTag ("Tree"));
	}

	[Fact]
	public void MudShowsDustForFourSecondsAndTheMudImageStays () {
		MudCollider bucket = Box ("Bucket", new Vector3 (0, 0, 0)).AddComponent<MudCollider> ();
		bucket.DustParticles = Thing ("Dust", false);
		bucket.MudImage = Thing ("Mud image", false);
		Box ("Mud", new Vector3 (0, 0, 0), "MudLarge", true);
		Engine.Frame (2);
		Assert.True (bucket.DustParticles.activeSelf && bucket.MudImage.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("MudActive"));
		// Dust that began in the 2 s frame is expected to still be showing 1.5 s later.
		Engine.Frame (1.5f);
		Assert.True (bucket.DustParticles.activeSelf);
		// This frame ends exactly 4 s after the contact frame, and Engine.Frame resumes a waiting
		// coroutine once its resume time is at or below Time.time, so a four-second wait ends
		// here.
		Engine.Frame (2.5f);
		Assert.False (bucket.DustParticles.activeSelf);
		Assert.True (bucket.MudImage.activeSelf);
	}

	[Fact]
	public void ThrottleLeverIsDraggedClampedAndReadInSteps () {
		Camera hud = Thing ("HUD camera").AddComponent<Camera> ();
		touchThrottle lever = Box ("Lever", new Vector3 (0, 31.2f, 0)).AddComponent<touchThrottle> ();
		lever.hudCamera = hud;
		// Each upward drag of 10 is expected to raise the throttle by one step of 15, up to 60.
		foreach (float throttle in new float[] { 15, 30, 45, 60, 60 }) {
			Engine.Frame ();
			Assert.Equal (throttle, PlayerPrefs.GetFloat ("throttle"));
			Touch (0, lever.transform.position.y, TouchPhase.Moved, 10);
		}
		Engine.Frame ();
		// A drag past the top is expected to leave the lever at 34.7061.
		Assert.Equal (34.7061f, lever.transform.position.y);
		// On the runway, a lever set to 20 is expected to return to 30.7061, 4 below the top, and
		// the throttle to read 0.
		PlayerPrefs.SetInt ("onrunway", 1);
		lever.transform.position = new Vector3 (0, 20, 0);
		Engine.Frame ();
		Assert.Equal (30.7061f, lever.transform.position.y);
		Assert.Equal (0, PlayerPrefs.GetFloat ("throttle"));
		// A touch that begins on the lever is expected to sound the horn.
		Touch (0, 30.7061f, TouchPhase.Began);
		Assert.Equal (1, PlayerPrefs.GetInt ("horn"));
	}

	[Fact]
	public void WheelsTurnFiveDegreesAFrame () {
		TyreRotate back = Thing ("Back wheel").AddComponent<TyreRotate> ();
		TyreRotate2 front = Thing ("Front wheel").AddComponent<TyreRotate2> ();
		Engine.Frame ();
		Engine.Frame ();
		// Over two frames the back wheel turns −5° a frame, and Transform wraps −10 to 350; the
		// front wheel turns +5° a frame.
		Assert.Equal ((350f, 10f), (back.transform.localEulerAngles.x, front.transform.localEulerAngles.x));
	}

	[Fact]
	public void ReturnSavesNumberedScreenshots () {
		Thing ("Camera").AddComponent<ScreenCap> ();
		for (int shot = 0; shot < 2; shot++) {
			Engine.keys.Add (KeyCode.Return);
			Engine.Frame ();
			// Shots are expected to be numbered from 0 in the working directory, and each is
			// deleted after the check.
			Assert.True (File.Exists ("transport" + shot + ".png"));
			File.Delete ("transport" + shot + ".png");
		}
		Assert.Equal (2, PlayerPrefs.GetInt ("Screen"));
	}

	[Fact]
	public void MarkerBouncesEvenlyToThreeTimesItsScaleAndBack () {
		GameObject marker = Thing ("Marker");
		marker.transform.position = new Vector3 (0, 3, 0);
		marker.transform.localScale = new Vector3 (2, 2, 2);
		marker.AddComponent<ItweenScaling> ();
		// iTween is added during this frame's Start, after the frame's list of behaviours was
		// taken, so its Update first runs next frame and the marker is still at 0.
		Engine.Frame ();
		// Each 0.125 s moves the marker 1.5, reaching 6, three times the scale of 2, at 0.5 s.
		// Then k folds back: at 0.75 s, 1.5 % 2 = 1.5 becomes 2 − 1.5 = 0.5, which gives 3. These
		// values are exact in binary, so exact equality holds.
		foreach (float at in new[] { 0, 1.5f, 3, 4.5f, 6, 4.5f, 3, 1.5f, 0 }) {
			Assert.Equal (new Vector3 (at, 3, at), marker.transform.position);
			Engine.Frame (0.125f);
		}
	}
}
