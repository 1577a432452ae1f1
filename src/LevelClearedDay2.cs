using UnityEngine;
using System.Collections;

public class LevelClearedDay2 : MonoBehaviour {

	public Texture levelClear;
	public GUISkin gameCleardSkin;
	public int myScore;
	public bool waitMe;
	private float SW = Screen.width;
	private float SH = Screen.height;

	public bool time = true;
	
	void onModuleFailedEvent(){
		loadDisplayAd ();
	}
	void loadDisplayAd(){
		AdController.initAdWithSectionId ("YOUR_AD_SECTION_ID",AdController.TYPE_DISPLAY);
		AdController.loadAd();
	}
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnGUI(){//calling function with EACH Frame
		GUI.skin = gameCleardSkin;
		
		
		// The clear panel appears only when the score exactly equals myScore; any other value
		// draws nothing.
		if(GamePlay.score == myScore){//score == myScore

			// This runs on every GUI call while the scores match, so a new wait starts each time;
			// waitMe turns true once the first wait ends.
			StartCoroutine(WaitTwoSeconds());
			if(waitMe){

				// The time flag limits the ad load and the pause to the first frame the panel
				// shows.
				if(time)
				{
					loadDisplayAd ();
					Time.timeScale = 0;
					time = false;
				}

				print ("Equal Zero");
				GUI.DrawTexture(new Rect( SW*0.25f , SH*0.1f , SW*0.5f , SH*0.3f ) , levelClear);
				
				if(GUI.Button(new Rect( SW*0.2f , SH*0.44f , SH*0.4f , SH*0.2f) , string.Empty , gameCleardSkin.customStyles[1]))//replace
				{
					AudioListener.volume = 1;
					// Time.timeScale stays the same across scene loads, so it is set back to 1
					// before the scene reloads.
					Time.timeScale = 1;
					Application.LoadLevel(Application.loadedLevel);
					
					loadDisplayAd ();
				}
				
				if(GUI.Button(new Rect( SH*1.2f , SH*0.44f , SH*0.4f , SH*0.2f) , string.Empty , gameCleardSkin.customStyles[0]))//main
				{			
					Time.timeScale = 1;
					Application.LoadLevel(4);
					Time.timeScale = 1;
					loadDisplayAd ();
				}
				
				
				
				// The level-2 flag is saved on every GUI call while the panel shows.
				PlayerPrefs.SetString("level2cleared","true");
				PlayerPrefs.Save();
				print ("level 2 comleted");
			}

		}
	}

	IEnumerator WaitTwoSeconds()
	{
		Debug.Log("Before Waiting 2 seconds");
		// WaitForSeconds uses scaled time, so waits started after timeScale reaches 0 do not
		// finish until it is restored.
		yield return new WaitForSeconds(2);
		waitMe = true;
		Time.timeScale = 0;
		Debug.Log("After Waiting 2 Seconds");
	}
}
