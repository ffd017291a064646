/*
 * Works the six touchrace buttons through Engine. Press puts a touch on a button's x, as seen by a
 * HUD camera at the origin, and runs one frame. The tests then read which DriveScript is driven
 * and its steer, accelerator and raceOn. Unit boxes 2 apart keep each touch on one button, and the
 * vehicles at y 50 to 70 are never hit.
 */
using UnityEngine;
using Xunit;

public class DriveTests : Scene {

	touchrace buttons;
	DriveScript[] vehicles = new DriveScript[3];

	// The six drive buttons lie in a row in front of the HUD camera, the vehicles well away from them.
	public DriveTests () {
		// This object is made first, and Engine.Frame calls Update in scene order, so touchrace's
		// Update runs before the vehicles' DriveScript.Update in every frame.
		buttons = Thing ("Buttons").AddComponent<touchrace> ();
		buttons.Camra = Thing ("HUD camera").AddComponent<Camera> ();
		GameObject[] row = new GameObject[6];
		for (int i = 0; i < 6; i++)
			(row [i] = Box ("Button", new Vector3 (2 * i, 0, 5))).AddComponent<SpriteRenderer> ();
		(buttons.raceButtonRight, buttons.raceButtonLeft, buttons.race, buttons.breakButton, buttons.raceTruck, buttons.breakTruck) = (row [0], row [1], row [2], row [3], row [4], row [5]);
		for (int i = 0; i < 3; i++) {
			vehicles [i] = Box ("Vehicle", new Vector3 (0, 50 + 10 * i, 0), trigger: true).AddComponent<DriveScript> ();
			vehicles [i].engineSound = Thing ("Engine sound", false);
		}
		(buttons.Vehicle1, buttons.Vehicle2, buttons.vehicle3) = (vehicles [0].gameObject, vehicles [1].gameObject, vehicles [2].gameObject);
	}

	static SpriteRenderer Press (GameObject button, TouchPhase phase) {
		Touch (button.transform.position.x, 0, phase);
		return button.GetComponent<SpriteRenderer> ();
	}

	[Fact]
	public void VehiclePrefPicksTheDrivenVehicle () {
		foreach (int choice in new[] { 2, 3, 1, 7 }) {
			PlayerPrefs.SetInt ("Vehicle", choice);
			Engine.Frame ();
			// Choice 7 matches no vehicle, so the first vehicle is expected.
			Assert.Same (vehicles [choice == 7 ? 0 : choice - 1], buttons.driveScript);
		}
		// With the pref still at 7, SwitchVehicleHere is expected to pick the third vehicle by the
		// next frame.
		buttons.SwitchVehicleHere ();
		Engine.Frame ();
		Assert.Same (vehicles [2], buttons.driveScript);
	}

	[Fact]
	public void ButtonsSteerAndDriveUntilATouchEndsOnOne () {
		PlayerPrefs.SetInt ("Vehicle", 1);
		DriveScript chosen = vehicles [0], second = vehicles [1];
		Assert.Equal (0.5f, Press (buttons.raceButtonRight, TouchPhase.Began).color.a);
		Assert.Equal (25, chosen.steer);
		Assert.Equal (0.5f, Press (buttons.raceButtonLeft, TouchPhase.Began).color.a);
		Assert.Equal (-25, chosen.steer);
		// race and breakButton are expected to work the second vehicle even though the pref picks
		// the first, while the truck buttons work the chosen one.
		Press (buttons.race, TouchPhase.Began);
		Assert.True (second.accelerator == 1 && second.raceOn && chosen.engineSound.activeSelf);
		Press (buttons.breakButton, TouchPhase.Began);
		Assert.Equal (-1, second.accelerator);
		Press (buttons.raceTruck, TouchPhase.Began);
		Assert.True (chosen.accelerator == 1 && chosen.raceOn);
		Press (buttons.breakTruck, TouchPhase.Began);
		Assert.Equal (-1, chosen.accelerator);

		// A touch ending on any one button is expected to reset every button and stop the vehicle.
		Press (buttons.race, TouchPhase.Ended);
		Assert.All (new[] { buttons.raceButtonRight, buttons.raceButtonLeft, buttons.race, buttons.breakButton }, b => Assert.Equal (1, b.GetComponent<SpriteRenderer> ().color.a));
		// Resources.Load names each sprite by its path, so these names show which images were
		// loaded.
		Assert.Equal ("2D/GamePlay/Break", buttons.breakTruck.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("2D/GamePlay/Race Right", buttons.raceTruck.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.True (chosen.steer == 0 && chosen.accelerator == 0 && !chosen.raceOn);
	}

	[Fact]
	public void RollerDrivenWithTheTruckButtonRollsTheRoadAndCompletesTheLevel () {
		Application.loadedLevel = 4;
		Hud (30.05f);
		vehicles [0].gameObject.AddComponent<RoadRoller> ();
		PlayerPrefs.SetInt ("Vehicle", 1);
		Box ("Raw road", new Vector3 (0, 50, 5), "rawroad");
		Box ("Raw road", new Vector3 (0, 50, 10), "rawroad");
		Press (buttons.raceTruck, TouchPhase.Began);
		// Speed grows by 1 × 5 × 0.05 = 0.25 each frame, and boxes touch when their centres are
		// under 1 apart in z, so the vehicle meets the road at z 5 near the 25th frame and the
		// road at z 10 near the 38th.
		for (int frame = 0; frame < 200 && Application.loadedLevelName == null; frame++)
			Engine.Frame (0.05f);
		Assert.Equal ("Game Over", Application.loadedLevelName);
		Assert.Equal (2, PlayerPrefs.GetInt ("unlockedLevels"));
	}
}
