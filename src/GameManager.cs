/*
 * Runs the timed levels in scenes 3, 5, 7, 9 and 11. Start restores time scale, resets static
 * state and picks a countdown for the loaded scene. Update counts down and compares the static
 * enemylengthh with a per-scene limit: reaching the limit calls LevelFailedBool, and running out
 * of time below it schedules LevelClearBool after two seconds. Those calls set the next and failed
 * flags, which, with the static isPause, choose what OnGUI draws: timer and counters, or the
 * pause, clear or game-over panels. Results are written to PlayerPrefs keys.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	public GUISkin guiSkin;

	/// <summary>
	/// Static counter, readable from other scripts. The timed scenes fail when it reaches 5 (scene
	/// 3), 4 (scene 5) or 3 (scenes 7, 9, 11). Scenes 2, 6 and 8 only show it as "Kills".
	/// </summary>
	public static int enemylengthh;

	/// <summary>
	/// Set by LevelClearBool. It stops the countdown and switches OnGUI to the Level Clear panel.
	/// </summary>
	bool next;

	public GameObject player;

	public GameObject DeathCam;

	public Texture missioncomplete;

	/// <summary>
	/// Seconds left in the level. Start overwrites it only for the five timed scenes.
	/// </summary>
	public float myTimer;

	/// <summary>
	/// minutes, seconds and fraction are display parts computed from myTimer in Update and
	/// formatted in OnGUI.
	/// </summary>
	int minutes;
	int seconds;
	int fraction;

	public string textTime;

	/// <summary>
	/// Stays false until the first counting Update, so OnGUI skips the timer box before then.
	/// </summary>
	bool isInMyTimer;

	bool failed;
	/// <summary>
	/// LevelClearAd and MissionFailedAd are one-shot flags, so the LevelClear and GameOver keys are
	/// set at most once per scene load.
	/// </summary>
	bool LevelClearAd = true;
	bool MissionFailedAd = true;
	public static float PlayerHealth;

	public static bool isPause;
	// Use this for initialization
	void Start () {

		// Time.timeScale survives scene loads, and the pause and game-over paths set it to 0.
		// Resetting it here keeps a reloaded scene running.
		Time.timeScale = 1;


		PlayerPrefs.SetInt ("Clear",0);
		print (enemylengthh);
			isPause = false;
		// Static fields also survive scene loads, so without this reset the count would carry into
		// the next level.
		enemylengthh = 0;
		minutes = 0;
		seconds = 0;
		fraction = 0;
		player.SetActive (true);
		DeathCam.SetActive (false);
		// Countdown length in seconds by scene index.
		if (Application.loadedLevel == 3) {
						myTimer = 150;
				}

		if (Application.loadedLevel == 5) {
			myTimer = 135;
				}
		if (Application.loadedLevel == 7) {
			myTimer = 100f;
				}
		if (Application.loadedLevel == 9) {
			myTimer = 180;
				}
		if (Application.loadedLevel == 11) {
			myTimer = 110;
				}
	}
	
	// Update is called once per frame
	void Update () {
		print (enemylengthh);
		// While paused, neither failure nor the timer is checked.
		if (isPause == false) {
						if (Application.loadedLevel == 3) {
				// The failure check runs before the countdown, so reaching the limit fails the
				// level even with time left.
				if (enemylengthh == (5)) {
										LevelFailedBool ();
								}
				if (next == false) {
										isInMyTimer = true;
										// The cast happens before the division. For example,
										// 135.57 gives minutes 2, seconds 15 and fraction
										// (int)13557 % 100 = 57, shown as 02:15:57.
										minutes = (int)myTimer / 60;
										seconds = (int)myTimer % 60;
										fraction = (int)(myTimer * 100) % 100;

										// Decrementing after the display split means the shown
										// time lags by one frame.
										myTimer -= Time.deltaTime;
								}
								// Keeping myTimer at 0 keeps this condition true on later frames
								// until LevelClearBool sets next. The LevelClearAd flag keeps its
								// key write single.
								if (myTimer <= 0 && enemylengthh < 5) {
										Invoke ("LevelClearBool", 2);
										// Records the level-select value for the next level in
										// PlayerPrefs.
										PlayerPrefs.SetInt ("LevelSel2", 2);
										myTimer = 0.0f;
								}
						}


			if (Application.loadedLevel == 5) {
				// Same pattern as scene 3 with a limit of 4.
				if (enemylengthh == (4)) {
					LevelFailedBool();
				}
				if (next == false) {
					isInMyTimer = true;
					minutes = (int)myTimer / 60;
					seconds = (int)myTimer % 60;
					fraction = (int)(myTimer * 100) % 100;
					
					myTimer -= Time.deltaTime;
				}
				if (myTimer<=0 && enemylengthh<4) {
					Invoke("LevelClearBool",2);
					PlayerPrefs.SetInt("LevelSel3",3);
					myTimer = 0.0f;
				}
			}


			if (Application.loadedLevel == 7) {
				// Scenes 7, 9 and 11 use a limit of 3. Scenes 9 and 11 both write LevelSel5.
				if (enemylengthh == (3)) {
					LevelFailedBool();
				}
				if (next == false) {
					isInMyTimer = true;
					minutes = (int)myTimer / 60;
					seconds = (int)myTimer % 60;
					fraction = (int)(myTimer * 100) % 100;
					
					myTimer -= Time.deltaTime;
				}
				if (myTimer<=0 && enemylengthh<3) {

					Invoke("LevelClearBool",2);
					PlayerPrefs.SetInt("LevelSel4",4);
					myTimer = 0.0f;
				}
			}


			if (Application.loadedLevel == 9) {
								if (enemylengthh == (3)) {
										LevelFailedBool ();
								}
				if (next == false) {
										isInMyTimer = true;
										minutes = (int)myTimer / 60;
										seconds = (int)myTimer % 60;
										fraction = (int)(myTimer * 100) % 100;
										
										myTimer -= Time.deltaTime;
								}
								if (myTimer <= 0 && enemylengthh < 3) {
										Invoke ("LevelClearBool", 2);
										myTimer = 0.0f;
										PlayerPrefs.SetInt ("LevelSel5", 5);
								}

						}
			if (Application.loadedLevel == 11) {
				if (enemylengthh == (3)) {
					LevelFailedBool();
				}
				if (next == false) {
					isInMyTimer = true;
					minutes = (int)myTimer / 60;
					seconds = (int)myTimer % 60;
					fraction = (int)(myTimer * 100) % 100;
					
					myTimer -= Time.deltaTime;
				}
				if (myTimer<=0 && enemylengthh<3) {
					Invoke("LevelClearBool",2);
					myTimer = 0.0f;
					PlayerPrefs.SetInt("LevelSel5",5);
				}
				
			}

						
		}
	}


	void OnGUI(){

		// Font sizes scale with screen width using integer division. At 1280 pixels wide they are
		// 80, 58 and 44.
		guiSkin.customStyles [45].fontSize = Screen.width / 16;
		guiSkin.customStyles [4].fontSize = Screen.width / 22;
		guiSkin.customStyles [6].fontSize = Screen.width / 29;
		// The HUD draws only while no panel is open.
		if (next == false && failed == false && isPause == false) {

			if(Application.loadedLevel == 3 ||Application.loadedLevel == 5 ||Application.loadedLevel == 7 ||Application.loadedLevel == 9 ||Application.loadedLevel == 11   ){
				if (isInMyTimer == true) {
					GUI.Box (new Rect (Screen.width * 0.74f, Screen.height * 0.02f, Screen.width * 0.25f, Screen.height * 0.08f), string.Empty, guiSkin.customStyles [1]);
					textTime = string.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
					GUI.Label (new Rect (Screen.width * 0.77f, Screen.height * 0.026f, Screen.width * 3, Screen.height * 3), textTime, guiSkin.customStyles [4]);
				}
			}
			if (Application.loadedLevel == 2 || Application.loadedLevel == 6 || Application.loadedLevel == 8) {
								GUI.Label (new Rect (Screen.width * 0.03f, Screen.height * 0.14f, Screen.width * 3, Screen.height * 3), "Kills =",guiSkin.customStyles[6] );
								GUI.Label (new Rect (Screen.width * 0.13f, Screen.height * 0.14f, Screen.width * 3, Screen.height * 3),string.Empty +enemylengthh ,guiSkin.customStyles[6] );
						}

			// The number of boxes drawn is the limit minus enemylengthh. In scene 3, 0 draws 5
			// boxes, 4 draws 1 and 5 draws none. Boxes step 0.04 of the screen width from x =
			// 0.108.
			if (Application.loadedLevel == 3) {
				if(enemylengthh == 0){
						GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
					GUI.Box (new Rect (Screen.width * 0.188f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
					GUI.Box (new Rect (Screen.width * 0.228f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
					GUI.Box (new Rect (Screen.width * 0.268f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
				}
				if(enemylengthh == 1){
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
					GUI.Box (new Rect (Screen.width * 0.188f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
					GUI.Box (new Rect (Screen.width * 0.228f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
				}
				if(enemylengthh == 2){
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
					GUI.Box (new Rect (Screen.width * 0.188f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
				}
				if(enemylengthh == 3){
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
				}
				if(enemylengthh == 4){
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
				}
				if(enemylengthh == 5){
				}
			}
			else if(Application.loadedLevel ==5 ){
				

				// Scene 5: limit 4, so 0 draws four boxes.
				if(enemylengthh == 0){
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
					GUI.Box (new Rect (Screen.width * 0.188f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
					GUI.Box (new Rect (Screen.width * 0.228f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );

				}
				if(enemylengthh == 1){
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
					GUI.Box (new Rect (Screen.width * 0.188f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
				}
				if(enemylengthh == 2){
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
				}
				if(enemylengthh == 3){
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
				}
				if(enemylengthh == 4){

				}
			}
			
			else if(Application.loadedLevel == 7 || Application.loadedLevel == 9 || Application.loadedLevel == 11){
				

				// Scenes 7, 9 and 11: limit 3.
				if(enemylengthh == 0){
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
					GUI.Box (new Rect (Screen.width * 0.188f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );

				}
				if(enemylengthh == 1){
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
				}
				if(enemylengthh == 2){
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f),string.Empty,guiSkin.customStyles[5] );
				}
				if(enemylengthh == 3){
				}
			}

							// A time scale of 0 makes Time.deltaTime zero and freezes anything
							// driven by it. Update also stops counting because isPause is set.
							if ( GUI.Button (new Rect (Screen.width * 0.01f, Screen.height * 0.02f, Screen.width * 0.07f,Screen.height * 0.1f), string.Empty, guiSkin.customStyles[31] ) || Input.GetKeyDown("escape")) {
				PlayerPrefs.SetInt("Pause",1);
				isPause = true;
				Time.timeScale = 0;
				
			}
			
		}
				if (isPause == true) {

			GUI.DrawTexture (new Rect (Screen.width * 0.28f, Screen.height * 0.1f, Screen.width * 0.42f,Screen.height * 0.8f),missioncomplete);
			
			GUI.Label (new Rect (Screen.width * 0.3f, Screen.height * 0.205f, Screen.width * 0.2f, Screen.height * 0.2f), "Game Paused",guiSkin.customStyles[45] );

					
			// Resume restores time scale, since the pause set it to 0.
			if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height*0.36f,Screen.width*0.22f,Screen.height*0.13f),string.Empty,guiSkin.customStyles[14]))
			{
				
				isPause = false;
				Time.timeScale = 1;

			}
			// Restart reloads the current scene without restoring time scale here. Start resets it
			// to 1.
			if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height*0.52f,Screen.width*0.22f,Screen.height*0.13f),string.Empty,guiSkin.customStyles[10]))
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			// Returns to scene 1 with time restored.
			if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height*0.68f,Screen.width*0.22f,Screen.height*0.13f),string.Empty,guiSkin.customStyles[9]))
			{
				Time.timeScale = 1;
				Application.LoadLevel(1);
			}

		}


		// Both buttons on the Level Clear panel load scene 1.
		if (next == true) {
			
			GUI.DrawTexture (new Rect (Screen.width * 0.28f, Screen.height * 0.1f, Screen.width * 0.42f,Screen.height * 0.8f),missioncomplete);

			GUI.Label (new Rect (Screen.width * 0.35f, Screen.height * 0.205f, Screen.width * 0.2f, Screen.height * 0.2f), "Level Clear",guiSkin.customStyles[45] );
			
			if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height*0.38f,Screen.width*0.25f,Screen.height*0.14f),string.Empty,guiSkin.customStyles[11]))
			{
				
				Application.LoadLevel(1);
			}
			if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height*0.58f,Screen.width*0.25f,Screen.height*0.14f),string.Empty,guiSkin.customStyles[9]))
			{
				Application.LoadLevel(1);
			}
		}



		if (next == false && failed == true) {
			// Re-applied on every OnGUI call while the level is failed, so time stays frozen
			// behind the panel.
			Time.timeScale = 0;
			GUI.DrawTexture (new Rect (Screen.width * 0.28f, Screen.height * 0.1f, Screen.width * 0.42f,Screen.height * 0.8f),missioncomplete);

			GUI.Label (new Rect (Screen.width * 0.35f, Screen.height * 0.205f, Screen.width * 0.2f, Screen.height * 0.2f), "GameOver",guiSkin.customStyles[45] );

			if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height*0.38f,Screen.width*0.25f,Screen.height*0.14f),string.Empty,guiSkin.customStyles[10]))
			{
				// Retry reloads the current scene. Time scale is also reset by Start in the new
				// scene.
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1;
			}
			if( GUI.Button(new Rect(Screen.width*0.38f,Screen.height*0.58f,Screen.width*0.25f,Screen.height*0.14f),string.Empty,guiSkin.customStyles[9]))
			{
				Time.timeScale = 1;
				Application.LoadLevel(1);
			}
			
				
		}
	}


	/// <summary>
	/// Called by name through Invoke, so renaming it breaks the scheduled call without a compile
	/// error. It sets next, sets the static Menucomplete.level, and swaps the player for DeathCam.
	/// </summary>
	void LevelClearBool(){
		if (LevelClearAd == true) {
						PlayerPrefs.SetInt ("LevelClear", 1);
						LevelClearAd = false;
				}
				PlayerPrefs.SetInt("Clear",1);
		next = true;
		Menucomplete.level = true;
		player.SetActive (false);
		DeathCam.SetActive (true);
	}

	/// <summary>
	/// Update calls this every frame while the count sits at the limit. MissionFailedAd limits the
	/// GameOver key write to the first call, and scene 2 never writes it.
	/// </summary>
	void LevelFailedBool(){
		if (MissionFailedAd == true) {
			if(Application.loadedLevel != 2)
			{
			PlayerPrefs.SetInt ("GameOver", 1);
		}
			MissionFailedAd = false;
		}
		failed = true;
		player.SetActive (false);
		DeathCam.SetActive (true);
	}



	/// <summary>
	/// Reloads the currently loaded scene.
	/// </summary>
	void aja(){
		Application.LoadLevel (Application.loadedLevel);

	}

}
