// The start: builds the main menu as the engine does at launch and runs a frame for each line of input,
// a key (Escape) or a menu button (Play, More, Exit, Yes, No), printing what changed.
using System;
using System.Linq;
using UnityEngine;

GameObject[] menuObjects = { new GameObject ("Play"), new GameObject ("More"), new GameObject ("Exit") };
GameObject exitDialog = new GameObject ("Exit dialog");
exitDialog.SetActive (false);
MainMenuScript menu = new GameObject ("Main menu").AddComponent<MainMenuScript> ();
menu.hideAll = menuObjects;
menu.exitDia = exitDialog;

string said = "";
Engine.Frame ();
Show ();
for (string line; !Application.quit && (line = Console.ReadLine ()) != null;) {
	if (Enum.TryParse (line, out KeyCode key)) {
		Engine.keys.Add (key);
	} else {
		typeof (MainMenuScript).GetMethod ("Button" + line)?.Invoke (menu, null);
	}
	Engine.Frame ();
	Show ();
}

void Show () {
	string now = "shown: " + string.Join (", ", menuObjects.Append (exitDialog).Where (g => g != null && g.activeSelf).Select (g => g.name))
		+ "; level: " + Application.loadedLevel + (Application.quit ? "; quit" : "");
	if (now != said) {
		Console.WriteLine (now);
	}
	said = now;
}
