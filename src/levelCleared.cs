/*
 * Shows a level-cleared screen once GamePlay.score equals myScore: after a two-second wait it
 * pauses the game, loads a display ad once, draws a banner, offers buttons to reload this level or
 * load level 3, and saves a cleared flag.
 */
using UnityEngine;
using System.Collections;

public class levelCleared : MonoBehaviour {

	public Texture levelClear;
	public GUISkin gameCleardSkin;
	public int myScore;
	private float SW = Screen.width;
	private float SH = Screen.height;

	public bool waitMe;
	void onModuleFailedEvent()
	{
		
		loadDisplayAd();
		
	}

	
	void loadDisplayAd(){
		AdController.initAdWithSectionId("YOUR_SECTION_ID", AdController.TYPE_DISPLAY);
		AdController.loadAd();
	}

	void Start () {
	

	}
	public bool time = true;
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI () {
		GUI.skin = gameCleardSkin;
		
		if(GamePlay.score == myScore)
		{
			// This runs on every OnGUI call while the score matches, so many coroutines start; the
			// first one to finish sets waitMe.
			StartCoroutine(WaitTwoSeconds());
			if(waitMe)
			{
				// time keeps the ad load and pause to a single pass; both buttons set timeScale
				// back to 1.
				if(time)
				{
					loadDisplayAd();
					Time.timeScale = 0;
					time = false;
				}
			
			print ("Equal Zero");
			GUI.DrawTexture(new Rect(SW * 0.25f,SH * 0.1f,SW * 0.5f,SH * 0.3f), levelClear);
			if( GUI.Button(new Rect( SW * 0.2f,SH * 0.44f, SH*0.4f, SH*0.2f) , "" , gameCleardSkin.customStyles[1]) )
			{
				AudioListener.volume = 1;
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel);

				loadDisplayAd();
			}
			if( GUI.Button(new Rect( SH*1.2f,SH * 0.44f, SH*0.4f, SH*0.2f) , "" , gameCleardSkin.customStyles[0]) )
			{
				Time.timeScale = 1;
				Application.LoadLevel(3);

				loadDisplayAd();
			}
			PlayerPrefs.SetString("level1cleared", "true");
				PlayerPrefs.Save ();
				print("level 1 comleted");
			}

		}
	}

	IEnumerator WaitTwoSeconds() {
		Debug.Log("Before Waiting 2 seconds");
		yield return new WaitForSeconds(2);
		waitMe = true;
		Debug.Log("After Waiting 2 Seconds");
	}
}
