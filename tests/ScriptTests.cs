using System.IO;
using UnityEngine;
using Xunit;

public class ScriptTests : Scene {

	[Fact]
	public void DipperFollowsTheStickAndSnapsAtItsLimits () {
		dipperRotation dipper = Thing ("Dipper").AddComponent<dipperRotation> ();
		dipper.ExcavatorSound = Thing ("Sound", false);
		PlayerPrefs.SetFloat ("y", 1);
		PlayerPrefs.SetFloat ("x", 0.4f);
		Engine.Frame (1);
		Assert.Equal (345, dipper.transform.localEulerAngles.x, 3);
		Assert.True (dipper.ExcavatorSound.activeSelf);
		dipper.transform.localEulerAngles = new Vector3 (289, 0, 0);
		Engine.Frame (1);
		Assert.Equal (291, dipper.transform.localEulerAngles.x);
		PlayerPrefs.SetFloat ("x", 0.6f);
		Engine.Frame (1);
		Assert.Equal (291, dipper.transform.localEulerAngles.x);

		PlayerPrefs.SetFloat ("y", -1);
		PlayerPrefs.SetFloat ("x", 0);
		dipper.transform.localEulerAngles = new Vector3 (0, 0, 0);
		Engine.Frame (1);
		Assert.Equal (15, dipper.transform.localEulerAngles.x, 3);
		dipper.transform.localEulerAngles = new Vector3 (31, 0, 0);
		Engine.Frame (1);
		Assert.Equal (29, dipper.transform.localEulerAngles.x);

		PlayerPrefs.SetFloat ("y", 0);
		Engine.Frame (1);
		Assert.False (dipper.ExcavatorSound.activeSelf);
	}

	[Fact]
	public void RocksThatTheBodyHitsAreRemoved () {
		GameObject body = Box ("Excavator", new Vector3 (0, 0, 0));
		body.AddComponent<RockDetect> ();
		Box ("Rock", new Vector3 (0, 0, 5), "Rocks");
		Box ("Tree", new Vector3 (0, 0, 5), "Tree");
		Engine.Frame ();
		Assert.NotNull (GameObject.FindWithTag ("Rocks"));
		body.transform.position = new Vector3 (0, 0, 4.5f);
		Engine.Frame ();
		Assert.Null (GameObject.FindWithTag ("Rocks"));
		Assert.NotNull (GameObject.FindWithTag ("Tree"));
	}

	[Fact]
	public void MudShowsDustForFourSecondsAndTheMudImageStays () {
		MudCollider bucket = Box ("Bucket", new Vector3 (0, 0, 0)).AddComponent<MudCollider> ();
		bucket.DustParticles = Thing ("Dust", false);
		bucket.MudImage = Thing ("Mud image", false);
		Box ("Mud", new Vector3 (0, 0, 5), "MudLarge", true);
		Engine.Frame ();
		Assert.False (bucket.DustParticles.activeSelf);
		bucket.transform.position = new Vector3 (0, 0, 5);
		Engine.Frame (2);
		Assert.True (bucket.DustParticles.activeSelf);
		Assert.True (bucket.MudImage.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("MudActive"));
		Engine.Frame (2);
		Assert.True (bucket.DustParticles.activeSelf);
		Engine.Frame (2);
		Assert.False (bucket.DustParticles.activeSelf);
		Assert.True (bucket.MudImage.activeSelf);
	}

	[Fact]
	public void ThrottleLeverIsDraggedClampedAndReadInSteps () {
		Camera hud = Thing ("HUD camera").AddComponent<Camera> ();
		hud.transform.position = new Vector3 (0, 0, -10);
		touchThrottle lever = Box ("Lever", new Vector3 (0, 31.2f, 0)).AddComponent<touchThrottle> ();
		lever.hudCamera = hud;
		Engine.Frame ();
		Assert.Equal (15, PlayerPrefs.GetFloat ("throttle"));
		foreach (float throttle in new float[] { 30, 45, 60 }) {
			Touch (0, lever.transform.position.y, TouchPhase.Moved, 10);
			Engine.Frame ();
			Assert.Equal (throttle, PlayerPrefs.GetFloat ("throttle"));
		}
		Touch (0, lever.transform.position.y, TouchPhase.Moved, 20);
		Engine.Frame ();
		Assert.Equal (34.7061f, lever.transform.position.y);
		Touch (5, lever.transform.position.y, TouchPhase.Moved, -20);
		Assert.Equal (34.7061f, lever.transform.position.y);

		PlayerPrefs.SetInt ("onrunway", 1);
		lever.transform.position = new Vector3 (0, 20, 0);
		Engine.Frame ();
		Assert.Equal (30.7061f, lever.transform.position.y);
		Assert.Equal (0, PlayerPrefs.GetFloat ("throttle"));
		Assert.Equal (0, PlayerPrefs.GetInt ("horn"));
		Touch (0, 30.7061f, TouchPhase.Began);
		Assert.Equal (1, PlayerPrefs.GetInt ("horn"));
	}

	[Fact]
	public void WheelsTurnFiveDegreesAFrame () {
		TyreRotate back = Thing ("Back wheel").AddComponent<TyreRotate> ();
		TyreRotate2 front = Thing ("Front wheel").AddComponent<TyreRotate2> ();
		Engine.Frame ();
		Engine.Frame ();
		Assert.Equal (350, back.transform.localEulerAngles.x);
		Assert.Equal (10, front.transform.localEulerAngles.x);
	}

	[Fact]
	public void ReturnSavesNumberedScreenshots () {
		Thing ("Camera").AddComponent<ScreenCap> ();
		for (int shot = 0; shot < 2; shot++) {
			Engine.keys.Add (KeyCode.Return);
			Engine.Frame ();
			Assert.True (File.Exists ("transport" + shot + ".png"));
			File.Delete ("transport" + shot + ".png");
		}
		Assert.Equal (2, PlayerPrefs.GetInt ("Screen"));
		Engine.Frame ();
		Assert.False (File.Exists ("transport2.png"));
	}
}
