/*
 * Runs the main menu and level selection in Engine and reads what the ad classes print through
 * Debug.Log from printed. Ad calls are checked as text, and their order through regular
 * expressions. The last test runs the example program on fed-in lines.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene {

	string Said { get { return printed.ToString (); } }

	[Fact]
	public void MainMenuStartsAdsOpensTheExitDialogAndPlays () {
		// Engine.Reset in Scene's constructor ends any AdsTest object from an earlier test, so it
		// then compares equal to null and Instance builds a fresh one here.
		GameObject[] menuObjects = { Thing ("Play"), Thing ("More") };
		MainMenuScript menu = Thing ("Menu").AddComponent<MainMenuScript> ();
		menu.hideAll = menuObjects;
		menu.exitDia = Thing ("Exit dialog", false);
		PlayerPrefs.SetInt ("RateU", 1);
		// After two frames, the lines below are expected once each, not once a frame.
		Engine.Frame ();
		Engine.Frame ();
		Assert.Matches ("AdMob banner shown\\s+HeyZap started\\s+Unity Ads started", Said);
		Assert.Single (Regex.Matches (Said, "HeyZap interstitial shown"));
		Assert.Equal (0, PlayerPrefs.GetInt ("RateU"));
		// A second Escape is expected to leave the dialog open, not close it.
		for (int press = 0; press < 2; press++) {
			Engine.keys.Add (KeyCode.Escape);
			Engine.Frame ();
			Assert.True (menu.exitDia.activeSelf);
			Assert.DoesNotContain (menuObjects, g => g.activeSelf);
		}
		menu.ButtonNo ();
		Assert.False (menu.exitDia.activeSelf);
		Assert.All (menuObjects, g => Assert.True (g.activeSelf));
		menu.ButtonMore ();
		Assert.Contains ("OpenURL " + AdsTest.Instance.MoreAppsURL, Said);
		menu.ButtonYes ();
		Assert.True (Application.quit);
		// LoadLevel ends only objects that DontDestroyOnLoad did not mark, so the AdsTest object
		// stays alive, Instance stays non-null and the same AdsTest comes back.
		AdsTest ads = AdsTest.Instance;
		menu.ButtonPlay ();
		Assert.Equal (1, Application.loadedLevel);
		Assert.Same (ads, AdsTest.Instance);
	}

	/// <summary>
	/// Loading level 2 first ends the previous visit's objects. A level screen with four disabled
	/// buttons is then built and one frame is run.
	/// </summary>
	Exc_LevelSelection Visit (int unlockedLevels) {
		Application.LoadLevel (2);
		PlayerPrefs.SetInt ("unlockedLevels", unlockedLevels);
		Exc_LevelSelection selection = Thing ("Levels").AddComponent<Exc_LevelSelection> ();
		selection.totalLevels = 2;
		selection.newImage = new Sprite ();
		selection.loading = Thing ("Loading", false);
		selection.Levelpage1 = Thing ("Page 1");
		selection.Levelpage2 = Thing ("Page 2", false);
		selection.levels = new Button[4];
		for (int i = 0; i < 4; i++) {
			GameObject level = Thing ("Level " + i);
			level.AddComponent<Image> ();
			selection.levels [i] = level.AddComponent<Button> ();
			selection.levels [i].enabled = false;
		}
		Engine.Frame ();
		return selection;
	}

	static bool[] Unlocked (Exc_LevelSelection selection) {
		// A button counts as unlocked only when it is enabled and shows newImage.
		return selection.levels.Select (b => b.enabled && b.GetComponent<Image> ().sprite == selection.newImage).ToArray ();
	}

	[Fact]
	public void LevelSelectionAlternatesAdsUnlocksLevelsAndOpensThem () {
		Exc_LevelSelection selection = Visit (0);
		Assert.Matches ("AdMob banner hidden\\s+AdMob interstitial shown", Said);
		Assert.Equal (1, PlayerPrefs.GetInt ("Level"));
		Assert.Equal (new[] { true, false, false, false }, Unlocked (selection));
		// The second visit is expected to show a Unity ad where the first showed an AdMob
		// interstitial.
		selection = Visit (5);
		Assert.Contains ("Unity ad shown", Said);
		// Five stored unlocks are expected to open the first three of the four buttons.
		Assert.Equal (new[] { true, true, true, false }, Unlocked (selection));

		selection.RightButton ();
		Assert.True (selection.Levelpage2.activeSelf && !selection.Levelpage1.activeSelf);
		selection.LeftButton ();
		Assert.True (selection.Levelpage1.activeSelf && !selection.Levelpage2.activeSelf);
		// Application.LoadLevel marks objects dead but keeps their fields, so loading.activeSelf
		// can still be read after the level changes.
		selection.OpenLevel (3);
		Assert.True (selection.loading.activeSelf);
		Assert.Equal (3, Application.loadedLevel);
		selection.ButtonBack ();
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void StartRunsTheMainMenuFromInput () {
		// Program prints only when its line changes. Escape shows the dialog, No brings back the
		// three buttons and Yes adds quit. The loop then stops on Application.quit before reading
		// Play, so the level stays 0.
		Console.SetIn (new StringReader ("Escape\nNo\nYes\nPlay\n"));
		Assembly.Load ("Example").EntryPoint.Invoke (null, new object[] { new string[0] });
		Assert.Matches ("Exit dialog; level: 0\\s+shown: Play, More, Exit; level: 0\\s+shown: Play, More, Exit; level: 0; quit\\s*$", Said);
	}
}
