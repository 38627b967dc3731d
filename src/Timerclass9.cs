/*
 * Runs a 100-second level countdown with the same end screens. Update counts myTimer down while
 * Score.isPausee is false and splits it for display; when enemyLength reaches 30, lateaye sets nex
 * two seconds later, and OnGUI then records Level10Completed and shows the complete panel.
 * Reaching zero shows the fail panel unless Status5.died is 14. The panel buttons reload the
 * scene, go to index 0, or load the next build index.
 */
using UnityEngine;

public class TimerClass9 : MonoBehaviour {
	/*********************************************/
	// A Timer that records & displays the counted seconds
	
	#region Private Variables

	public static bool levelRestart;
	/// <summary>
	/// These statics are shared through the class and persist across scene loads; Start resets
	/// levelRestart, enemyLength, myTimer and the two result flags, but not the others.
	/// </summary>
	public static bool LevelClear = true;
	public static bool MissionComplete_bool;
	public static bool GameOver_bool;
	public static bool Death_Ad = true;


	public GameObject player;
	public static int enemyLength;
	/// <summary>
	/// Seconds left; Start sets it to 100, an end panel holds it at 1, and failure clamps it to 0.
	/// </summary>
	public static float myTimer = 0.0f; 
	public Texture timerframe;
	public bool isGameOver;
	public string textTime;
	private int minutes;
	private int seconds;
	private int fraction;
	private bool isInMyTimer = false;
	public bool indication=false;
	public bool startnow=false;
	public static int died=0;
	public static bool achieved=false;
	public Texture time;
	public GUISkin guiSkin;
	public Texture missioncomplete;
	public Texture missioncomplete1;
	public Texture levelfail;
	public Texture levelfail1;
	public GameObject cam;
	
	
	public bool level_second=false;
	public Texture objective_level2;
	public Texture objective2;
	/// <summary>
	/// Start sets next to true again, but OnGUI drives the completion panel from nex instead.
	/// </summary>
	public bool next = true;
	public bool nex;
	public static bool min;
	public int i;

	#endregion	
	
	void Start () {
		

		levelRestart =false;
		enemyLength =0;
		next=true;
		player.SetActive(true);
		cam.SetActive(false);

		minutes = 0; 
		seconds = 0;
		fraction = 0;

		// 100 seconds displays as 01:40:00.
		myTimer = 100;
		MissionComplete_bool =false;
		GameOver_bool=false;
		
		
	}
	
	void Update () {
		
		// Checked every frame, so lateaye is queued once per frame while the count is 30; the
		// first call sets nex after 2 seconds.
		if (enemyLength == 30) {		
			Invoke("lateaye",2f);
		}
		
		
		
		if (!Score.isPausee){
			myTimer -= Time.deltaTime;
		}
		
		
		isInMyTimer = true;
		// The int cast comes first: for 61.25 seconds this yields 1 minute, 1 second and 25
		// hundredths.
		minutes = (int)myTimer / 60;
		seconds = (int)myTimer % 60;
		fraction = (int)(myTimer * 100) % 100;
	

		// Each frame Z is held writes another double-size screenshot and bumps i.
		if(Input.GetKey(KeyCode.Z)){
			Application.CaptureScreenshot("ScreenShot"+i+".png",2);
			i++;
		}
	}
	
	void dead () {
		
		
	}
	
	void delay () {
		achieved=true;
	}
	
	void timestart () {
		indication = false;
		startnow = true;
	}
	
	
	void OnGUI () {
		// The label shows until abc clears min, about 3 seconds after it first draws.
		if (min) {
			GUI.Label (new Rect (Screen.width * 0.30f, Screen.height * 0.25f, Screen.width * 20, Screen.height * 20), " 2 Seconds Added", guiSkin.customStyles [15]);
			Invoke ("abc", 3f);
		}
		
		GUI.DrawTexture (new Rect (Screen.width * 0.10f, Screen.height * 0.04f, Screen.width * 0.30f, Screen.height * 0.06f), time);

		
		// nex stays set, so this block runs every GUI pass, and holding myTimer at 1 blocks the
		// fail branch below.
		if (nex) {
			
			PlayerPrefs.SetInt("Level10Completed",1);
			MissionComplete_bool=true;
			
			myTimer = 1;
			cam.SetActive(true);
			player.SetActive(false);

			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), missioncomplete);
			GUI.DrawTexture (new Rect (Screen.width * 0.34f, Screen.height * 0.37f, Screen.width * 0.30f, Screen.height * 0.13f), missioncomplete1);
			
			
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles [11])) {
				level_second=true;			
			}
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles [9])) {
				Application.LoadLevel (0);
			}
		}

		// Skipped while Status5.died is 14; otherwise myTimer is clamped to 0 each pass, so the
		// fail panel stays shown.
		if (myTimer <= 0 && Status5.died != 14) {
			
			myTimer = 0;
			PlayerPrefs.SetInt("GameOver",0);
			Score.haha=false;

			GameOver_bool=true;
			cam.SetActive(true);
			player.SetActive(false);

			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), levelfail);
			GUI.DrawTexture (new Rect (Screen.width * 0.34f, Screen.height * 0.37f, Screen.width * 0.30f, Screen.height * 0.1f), levelfail1);
			
			
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles [10])) {
				
				levelRestart =true;
				// levelRestart survives this reload because it is static, until Start runs again
				// and clears it.
				Application.LoadLevel (Application.loadedLevel);
			}
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles [9])) {
				Application.LoadLevel (0);
			}
		}
		
		
		// Drawn after the complete panel in the same pass; it clears nex and next on every pass
		// while level_second is true.
		if (level_second) {
			
			next=false;
			nex=false;

			
			myTimer =1;
			
			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective_level2);
			GUI.DrawTexture (new Rect (Screen.width * 0.34f, Screen.height * 0.36f, Screen.width * 0.30f, Screen.height * 0.11f), objective2);


			
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles [1])) {
				// Resets the shared death counter before load moves to the next build index after
				// 2 seconds.
				Status5.died = 0;
				Invoke("load",2f);
			}
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), "", guiSkin.customStyles [9])) {
				Application.LoadLevel (0);
			}
		}
		
		
		if (isInMyTimer) {
			// 61.25 seconds formats as 01:01:25.
			textTime = string.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
			GUI.Label (new Rect (Screen.width * 0.25f, Screen.height * 0.045f, Screen.width * 3, Screen.height * 3), textTime, guiSkin.customStyles [15]);
		}
	}

	void abc () {
		min = false;
	}

	void load() {
		
		Load();
		
		Application.LoadLevel (Application.loadedLevel+1);	
	}
	
	void lateaye () {
		nex = true;
	}
	
	
	void Load() {
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
	}
	

}
