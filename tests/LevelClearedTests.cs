using UnityEngine;
using Xunit;

// The engine stand-in's state is static: the tests stay in one class, run one after another.
public class LevelClearedTests {

	// Level 5 loaded, sound off; frames of 0.5 s, the screen clears on the fifth.
	static MonoBehaviour Play (int level, int score, int frames) {
		Time.timeScale = 1;
		AudioListener.volume = 0;
		// Counters and prefs carry over between tests, so each run starts them from zero.
		AdController.loads = Application.loads = 0;
		Application.loadedLevel = 5;
		PlayerPrefs.saved.Clear ();
		GamePlay.score = score;
		var screen = Program.Make (level);
		for (int i = 0; i < frames; i++) screen.Frame (0.5f);
		return screen;
	}

	[Theory, InlineData (1), InlineData (2)]
	public void ClearedPausesAdsAndSavesOnceAfterTwoSeconds (int level) {
		var screen = Play (level, 0, 4);
		Assert.Equal ((1f, 0, 0), (Time.timeScale, AdController.loads, PlayerPrefs.saved.Count));
		for (int i = 0; i < 3; i++) screen.Frame (0.5f);
		Assert.Equal ((0f, 1), (Time.timeScale, AdController.loads));
		Assert.Equal ("true", PlayerPrefs.saved["level" + level + "cleared"]);
	}

	[Theory, InlineData (1), InlineData (2)]
	public void ReplayLoadsTheLevelAgainWithSound (int level) {
		var screen = Play (level, 0, 5);
		GUI.click = (300, 400);
		screen.Frame (0.5f);
		// The level stays 5, but one LoadLevel call shows it was reloaded; the second ad load
		// follows the one made at clearing.
		Assert.Equal ((1f, 1f, 5, 1, 2), (AudioListener.volume, Time.timeScale, Application.loadedLevel, Application.loads, AdController.loads));
	}

	[Theory, InlineData (1, 3), InlineData (2, 4)]
	public void MainLoadsTheMenu (int level, int menu) {
		var screen = Play (level, 0, 5);
		GUI.click = (1000, 400);
		screen.Frame (0.5f);
		Assert.Equal ((1f, menu, 2), (Time.timeScale, Application.loadedLevel, AdController.loads));
	}

	[Theory, InlineData (1), InlineData (2)]
	public void AdFailureLoadsTheAdAgain (int level) {
		Play (level, 0, 5).SendMessage ("onModuleFailedEvent");
		Assert.Equal (2, AdController.loads);
	}

	[Theory, InlineData (1), InlineData (2)]
	public void OtherScoreClearsNothing (int level) {
		// Score 7, unlike the 0 of the other tests, leaves time, ads and prefs untouched.
		Play (level, 7, 5);
		Assert.Equal ((1f, 0, 0), (Time.timeScale, AdController.loads, PlayerPrefs.saved.Count));
	}
}
