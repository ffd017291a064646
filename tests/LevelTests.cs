/*
 * Builds each level around a HUD camera from Scene.Hud and moves trigger boxes onto tagged boxes
 * between frames, so contact begins in the frame after a move. The tests then check what the level
 * scripts store in PlayerPrefs and which level they load.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Scene {

	[Fact]
	public void SteeringControlStaysHiddenAndTimeStopsAtZero () {
		HudCameraScript hud = Hud (0.01f);
		hud.steering = Thing ("Steering wheel");
		Thing ("Vehicle").AddComponent<Steering> ().Stering = hud;
		Engine.Frame ();
		Assert.False (hud.steering.activeSelf);
		// The HUD starts at 0.01 s, and one 0.02 s frame takes it to −0.01, which HudCameraScript
		// holds at 0.
		Assert.Equal (0, hud.remaningTime);
		// Shown again by hand, the steering control is expected to be hidden again by the next
		// frame.
		hud.steering.SetActive (true);
		Engine.Frame ();
		Assert.False (hud.steering.activeSelf);
	}

	// As the road roller and the tractor both record it, with the HUD started at 30.05 s.
	internal static void AssertComplete (int unlockedLevels) {
		Assert.Equal ("Game Over", Application.loadedLevelName);
		Assert.Equal (unlockedLevels, PlayerPrefs.GetInt ("unlockedLevels"));
		Assert.Equal (200, PlayerPrefs.GetInt ("Earning"));
		// Each caller runs only a few 0.02 s frames, which leaves the HUD just under 30 s, and 29
		// is expected.
		Assert.Equal (29, PlayerPrefs.GetInt ("Time"));
		Assert.Equal ("LevelComplete", PlayerPrefs.GetString ("GameOver"));
	}

	/// <summary>
	/// Going by this data, from 0 stored, level 4 is expected to give 2 unlocks, while a higher
	/// stored count such as 5 is kept, not lowered.
	/// </summary>
	[Theory]
	[InlineData (0, 2)]
	[InlineData (5, 5)]
	public void RollingAllRawRoadCompletesTheLevel (int stored, int unlockedLevels) {
		Application.loadedLevel = 4;
		PlayerPrefs.SetInt ("unlockedLevels", stored);
		Hud (30.05f);
		// Boxes of size 1 touch only when under 1 apart on each axis, so the roller at z 0 meets
		// neither road until it is moved.
		GameObject roller = Box ("Roller", new Vector3 (0, 0, 0), trigger: true);
		roller.AddComponent<RoadRoller> ();
		Box ("Raw road", new Vector3 (0, 0, 5), "rawroad");
		Box ("Raw road", new Vector3 (0, 0, 10), "rawroad");
		Engine.Frame ();
		roller.transform.position = new Vector3 (0, 0, 5);
		Engine.Frame ();
		// Destroy takes effect at the end of the frame, and FindGameObjectsWithTag skips dead
		// objects, so exactly one road remains.
		Assert.Single (GameObject.FindGameObjectsWithTag ("rawroad"));
		roller.transform.position = new Vector3 (0, 0, 10);
		Engine.Frame ();
		Engine.Frame ();
		AssertComplete (unlockedLevels);
	}

	[Fact]
	public void WorkingTheFieldTurnsTheArrowOnceAndClearingItCompletesTheLevel () {
		Application.loadedLevel = 5;
		Hud (30.05f);
		PointerScript arrow = Thing ("Arrow", false).AddComponent<PointerScript> ();
		arrow.gameObject.tag = "arrow";
		arrow.target = Thing ("Next field").transform;
		arrow.target.position = new Vector3 (10, 0, 0);
		TractorDetection tractor = Box ("Tractor", new Vector3 (0, 0, -10), trigger: true).AddComponent<TractorDetection> ();
		tractor.field2 = true;
		tractor.arow = arrow.gameObject;
		// One corn lies at z 5 and every other corn and patch lies at z 20, so the first move
		// meets only that corn.
		tractor.corns = new GameObject[357];
		tractor.patches = new GameObject[301];
		for (int i = 0; i < 357; i++)
			tractor.corns [i] = Box ("Corn", new Vector3 (0, 0, i == 0 ? 5 : 20), "corn");
		for (int i = 0; i < 301; i++)
			tractor.patches [i] = Box ("Patch", new Vector3 (0, 0, 20), "patch");
		Engine.Frame ();
		tractor.transform.position = new Vector3 (0, 0, 5);
		Engine.Frame ();
		Engine.Frame ();
		// The arrow is expected to stay hidden two frames after the move and to show on the third.
		Assert.False (arrow.gameObject.activeSelf);
		Engine.Frame ();
		Assert.True (arrow.gameObject.activeSelf);
		// way is (10, 0, 0), and Atan2(10, 0) is π/2, so y is 90°.
		Assert.Equal (90, arrow.transform.localEulerAngles.y, 3);
		// Once ChangeDirection has set "arrowchange" to 1 it leaves the arrow alone, so a target
		// behind, which would give Atan2(0, −10) = 180°, keeps the arrow at 90.
		arrow.target.position = new Vector3 (0, 0, -10);
		Engine.Frame ();
		Assert.Equal (90, arrow.transform.localEulerAngles.y, 3);
		tractor.transform.position = new Vector3 (0, 0, 20);
		Engine.Frame ();
		Engine.Frame ();
		AssertComplete (3);
	}
}
