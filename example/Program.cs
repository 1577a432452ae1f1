// The start: plays the engine's part for one level cleared screen.
using System;
using UnityEngine;

int level = int.Parse (args[0]);
GamePlay.score = int.Parse (args[1]);
Application.loadedLevel = level;
var screen = Program.Make (level);
screen.SendMessage ("Start");
// Thirty frames of 0.1 s give 3 s of scaled time while the time scale stays 1.
for (int i = 0; i < 30; i++) screen.Frame (0.1f);
Report ();
string e = args.Length > 2 ? args[2] : "";
if (e == "adfail") screen.SendMessage ("onModuleFailedEvent");
else if (e != "") GUI.click = (e == "main" ? Screen.height * 1.4f : Screen.width * 0.2f + Screen.height * 0.2f, Screen.height * 0.54f);
screen.Frame (0.1f);
Report ();

void Report () => Console.WriteLine ("Time scale " + Time.timeScale + ", volume " + AudioListener.volume + ", level " + Application.loadedLevel + ", ads loaded " + AdController.loads);

public partial class Program {

	// What the scene gives the screen.
	public static MonoBehaviour Make (int level) {
		// Level 1 gives levelCleared and any other level gives LevelClearedDay2; dynamic lets the
		// same fields be set on either.
		dynamic screen = level == 1 ? new levelCleared () : (MonoBehaviour) new LevelClearedDay2 ();
		screen.gameCleardSkin = new GUISkin ();
		screen.levelClear = new Texture ();
		screen.myScore = 0;
		return screen;
	}
}
