/*
 * Draws a Unity IMGUI main menu with three screens picked on each OnGUI pass. The main menu shows
 * while first is set and no quit dialog is open. The five-card level carousel shows once the
 * static level flag is set. The quit confirmation, opened by Escape, takes priority over the
 * carousel. Start selects level 1 and normalizes the MusicOn and SoundOn PlayerPrefs strings,
 * which the toggle buttons later read and flip. Update slides the selected card in from the right
 * by shrinking levelCardX, and a playable card or objective button schedules one of the asp/asd
 * methods by name, which shows the activity indicator and loads a scene by build index.
 */
using UnityEngine;
public class Menucomplete : MonoBehaviour
{
    public AudioSource music;
	/// <summary>
	/// The level carousel in OnGUI is drawn only while i is 0, its default value.
	/// </summary>
	int i;
	
	/// <summary>
	/// The skin indexes guiSkin.customStyles up to [20], so it needs at least 21 custom styles.
	/// </summary>
	public Texture sound,music1;
	public Texture TextureButton, TextureButton1;
	
	public GUISkin guiSkin;
	public Texture p ;
	public GUIStyle play;
	public Texture settings;
	public bool issetting;
	public Texture soundDialogue;
	/// <summary>
	/// Awake runs before any Start, so TextureButton and TextureButton1 already hold the sound and
	/// music1 textures when the menu first draws.
	/// </summary>
	void Awake()
	{
		TextureButton = sound;
		TextureButton1 = music1;
	}
    /// <summary>
    /// Static, so it keeps its value across scene loads and can be set from other classes; while
    /// true, OnGUI draws the quit dialog in place of the carousel.
    /// </summary>
    public static bool isQuit1 = false;
	public Texture BG;
	public Texture BG1;
	public Texture BG2;
	public Texture lvlTxt;
	public Texture Quit;
	public Texture helpimage;
	public Texture blur;
	public bool help;
	/// <summary>
	/// Each set flag adds an objective panel and play button to the level-select screen; start1 to
	/// start7 share one button rect, so two set flags draw on top of each other.
	/// </summary>
	public bool start,start1,start2,start3,start4,start5,start6,start7,start8,start9 ;
	
	public Texture objective,objectivee;
	public Texture objective1;
	public Texture objective2;
	public Texture objective3;
	public Texture objective4;
	public Texture objective5;
	public Texture objective6;
	public Texture objective7;
	public Texture objective8;
	
	/// <summary>
	/// Set by tapping a locked card; while set, OnGUI shows the objectivee notice and counts timer
	/// down, clearing Locked at zero.
	/// </summary>
	public bool Locked;
	
	
	public bool sound_disable=true;
	public bool music_disable=true;
	public bool first=true;
	/// <summary>
	/// Static switch to the level carousel; Start derives it from the Clear preference.
	/// </summary>
	public static bool level=false;
	void Start ()
	{
		// Restores timeScale to 1 so the deltaTime-driven card slide in Update moves even if an
		// earlier scene set it to 0.
		Time.timeScale = 1;
		// An x of 2 screen widths puts the first card fully off-screen to the right, so it slides
		// in.
		levelCardX=2;
		level1Bool=true;
		level2Bool=false;
		level3Bool=false;
		level4Bool=false;
		level5Bool=false;
		levelValue=1;
		
		// Clear is a one-shot handoff: a stored 1 opens level select at once and is reset to 0, so
		// the next menu load starts on the main menu.
		if(PlayerPrefs.GetInt("Clear") == 1)
		{
			level = true;
			PlayerPrefs.SetInt("Clear", 0);
		}
		else
		{
			PlayerPrefs.SetInt("Clear", 0);
			level = false;
			
		}
		
		first=true;
		
		// Forces MusicOn to exactly True or False; any other stored value, or no key at all,
		// becomes True, so music defaults to on.
		if(PlayerPrefs.GetString("MusicOn")=="False")
		{
			PlayerPrefs.SetString("MusicOn","False");
			PlayerPrefs.Save();
		}
		else
		{
			
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();
		}

		
		// Same normalization for SoundOn.
		if(PlayerPrefs.GetString("SoundOn")=="False")
		{
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();
		}
		else
		{
			
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// Seconds the locked-level notice stays up; OnGUI counts it down, and Update refills it to 4
	/// once it reaches zero.
	/// </summary>
	public float timer=4;
	/// <summary>
	/// Card x as a fraction of screen width.
	/// </summary>
	float levelCardX;
	void Update()
	{
		if(timer <= 0)
		{
			timer=4;
		}
		
		
		// Slides the card left at 4 screen widths per second until it passes 0.3; from 2 that
		// takes (2 − 0.3) / 4 ≈ 0.43 s, and the last step can leave it slightly below 0.3.
		if(levelCardX>0.3)
		{
			levelCardX -= Time.deltaTime*4;
		  Debug.Log(levelCardX);	
		}
	}
	void OnGUI ()
	{
	 // Escape raises the quit dialog from any screen.
	 if(Input.GetKeyDown(KeyCode.Escape))
	{
		isQuit1=true;
	}
			if(!isQuit1)
			{
			
			// Drawn on every non-quit pass, even behind the carousel, which covers it with BG2.
			GUI.DrawTexture(new Rect (Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height),BG);
			if(first)
			{
				// Makes play the skin's button style and draws a layout button with texture p; its
				// click result is ignored.
				GUI.skin.button = play;
				GUILayout.Button(p);
				// Setting level makes the carousel draw later in this same pass, and the carousel
				// clears first, so this menu is not drawn again.
				if (GUI.Button(new Rect (Screen.width * 0.02f, Screen.height * 0.865f, Screen.width * 0.26f, Screen.height * 0.155f),string.Empty, guiSkin.customStyles[1]))
				{
					level = true;
				}
				if (GUI.Button(new Rect (Screen.width * 0.35f, Screen.height * 0.865f, Screen.width * 0.26f, Screen.height * 0.155f),string.Empty, guiSkin.customStyles[2]))
				{
					// In the Windows editor the share button does nothing; elsewhere it opens a
					// share link in the browser.
					if((Application.platform == RuntimePlatform.WindowsEditor))
					{}
					else
						Application.OpenURL("http://www.facebook.com/sharer.php?u='https://play.google.com/store/apps/details?id=com.example.huntinggame");

				}
				if (GUI.Button(new Rect (Screen.width * 0.7f, Screen.height * 0.865f, Screen.width * 0.26f, Screen.height * 0.155f),string.Empty, guiSkin.customStyles[3]))
				{
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
				}
				
				// The music icon follows MusicOn; turning music off mutes all audio through
				// AudioListener.volume = 0, and turning it on sets volume back to 1.
				if (PlayerPrefs.GetString("MusicOn") == "True")
				{
					if (GUI.Button( new Rect (Screen.width  * 0.75f,Screen.height*.0002f,Screen.width*.075f ,Screen.height*.11f),string.Empty, guiSkin.customStyles[6]))
					{
						music_disable=false;
						sound_disable=true;
						PlayerPrefs.SetString("MusicOn","False");
						AudioListener.volume=0;
					}
				}
				else
				{
					if (GUI.Button( new Rect (Screen.width  * 0.75f,Screen.height*.0002f,Screen.width*.075f ,Screen.height*.11f),string.Empty, guiSkin.customStyles[7]))
					{
						AudioListener.volume=1;
						PlayerPrefs.SetString("MusicOn","True");
						music_disable=true;
						sound_disable=true;
					}
				}




				// The sound toggle only flips and saves SoundOn; it does not change AudioListener
				// volume.
				if (PlayerPrefs.GetString("SoundOn") == "True")
				{
					if (GUI.Button( new Rect (Screen.width  * 0.86f,Screen.height*.0002f,Screen.width*.075f ,Screen.height*.11f),string.Empty, guiSkin.customStyles[4]))
					{
						PlayerPrefs.SetString("SoundOn","False");
						PlayerPrefs.Save();
						sound_disable=true;
					}
				}
				else
				{
					if (GUI.Button( new Rect (Screen.width  * 0.86f,Screen.height*.0002f,Screen.width*.075f ,Screen.height*.11f),string.Empty, guiSkin.customStyles[5]))
					{
						
						PlayerPrefs.SetString("SoundOn","True");
						PlayerPrefs.Save();
						sound_disable=true;
					}
				}

				
				
				// The help overlay stays until any key or mouse button is held.
				if(help)
				{
			
					GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),helpimage);
					if(Input.anyKey)
					{
						help=false;
					}
				}
				
			}
				
				GUI.skin.button = play;
				GUILayout.Button(p);
			}
		
		
		// The quit dialog draws over a full-screen blur; it is tested before the carousel, so
		// level select stays hidden until No is pressed.
		if(isQuit1)
		{
			GUI.DrawTexture(new Rect (Screen.width * 0f, Screen.height *0f, Screen.width, Screen.height),blur);
		
			GUI.DrawTexture(new Rect (Screen.width * 0.3f, Screen.height * 0.2f, Screen.width * 0.4f, Screen.height * 0.7f),Quit);
						// customStyles[16] is Yes and [17] is No; Application.Quit has no effect
						// in the editor.
						if (GUI.Button (new Rect (Screen.width * 0.38f , Screen.height * 0.4f, Screen.width * 0.25f , Screen.height * 0.13f),string.Empty, guiSkin.customStyles[16])) {
				Application.Quit ();
		}

		if (GUI.Button (new Rect (Screen.width * 0.38f , Screen.height * 0.55f, Screen.width * 0.25f , Screen.height * 0.13f),string.Empty, guiSkin.customStyles[17])) {
			
			isQuit1 = false;
		}
			print ("Yes button clicked");
			GUI.skin.button = play;
			GUILayout.Button(p);
		}
		else if(level)
		{
	     // Clearing first stops the main-menu buttons from being drawn or clicked on later passes.
	     first=false;
	    GUI.DrawTexture(new Rect (Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height),BG2);
		GUI.DrawTexture(new Rect (Screen.width * 0.35f, Screen.height * 0.04f, Screen.width * 0.35f, Screen.height * 0.07f),lvlTxt);

			// Level n (2 to 5) is open only when LevelSel{n} holds exactly n; any other value,
			// including an unset key (0), draws the locked card.
			int levelOpen2 = PlayerPrefs.GetInt("LevelSel2");
			int levelOpen3 = PlayerPrefs.GetInt("LevelSel3");

			int levelOpen4 = PlayerPrefs.GetInt("LevelSel4");
			int levelOpen5 = PlayerPrefs.GetInt("LevelSel5");

			if(Locked)
			{
				GUI.DrawTexture(new Rect(Screen.width*0.1f, Screen.height * 0.25f, Screen.width*0.5f, Screen.height*0.07f),objectivee);
				// When the countdown ends, Locked clears and Update refills timer for the next
				// notice.
				timer-=Time.deltaTime;
				if(timer<=0)
				{
					Locked=false;
				}
			}


			if(i==0)
			{	

				// Next shows only below level 5 and Previous only above 1, which keeps levelValue
				// in 1..5. Each press restarts the slide with levelCardX = 2 and sets exactly one
				// levelNBool; e.g. Next at 2 gives levelValue 3, level3Bool true and the others
				// false.
				if(levelValue<5)
				{
					if( GUI.Button(new Rect(Screen.width * 0.87f,Screen.height *  0.5f, (Screen.width * 0.08f), Screen.height * 0.12f),string.Empty, guiSkin.customStyles[20]))
					{
						levelValue++;
						levelCardX=2;
						if(levelValue==1)
						{
							level1Bool=true; level2Bool=false;	level3Bool=false;	level4Bool=false;	level5Bool=false; 
							
						}
						if(levelValue==2)
						{
							level2Bool=true; level1Bool=false;	level3Bool=false;	level4Bool=false;	level5Bool=false; 
							
						}
						if(levelValue==3)
						{
							level3Bool=true; level1Bool=false;	level2Bool=false;	level4Bool=false;	level5Bool=false; 
							
						}	
						if(levelValue==4)
						{
							level4Bool=true; level1Bool=false;	level2Bool=false;	level3Bool=false;	level5Bool=false; 
							
						}	
						if(levelValue==5)
						{
							level5Bool=true; level1Bool=false;	level2Bool=false;	level3Bool=false;	level4Bool=false; 
							
						}
						
					}
				}
				// Mirror of the Next arrow: decrements and re-selects the matching flag.
				if(levelValue>1)
				{
					if( GUI.Button(new Rect(Screen.width * 0.08f,Screen.height *  0.5f, (Screen.width * 0.08f), Screen.height * 0.12f),string.Empty, guiSkin.customStyles[19]))
					{
						levelValue--;
						levelCardX=2;
						if(levelValue==1) 
						{
							level1Bool=true; level2Bool=false;	level3Bool=false;	level4Bool=false;	level5Bool=false; 
							
						}
						if(levelValue==2)
						{
							level2Bool=true; level1Bool=false;	level3Bool=false;	level4Bool=false;	level5Bool=false; 
							
						}
						if(levelValue==3)
						{
							level3Bool=true; level1Bool=false;	level2Bool=false;	level4Bool=false;	level5Bool=false; 
							
						}	
						if(levelValue==4)
						{
							level4Bool=true; level1Bool=false;	level2Bool=false;	level3Bool=false;	level5Bool=false; 
							
						}	
						if(levelValue==5)
						{
							level5Bool=true; level1Bool=false;	level2Bool=false;	level3Bool=false;	level4Bool=false; 
							
						}
						
					}
				}
				
				
				// All cards share one rect whose x is levelCardX, so the selected card slides in.
				// Level 1 is always open and loads scene 2 through asp two seconds after the tap.
				if(level1Bool)
				{
					if( GUI.Button(new Rect(Screen.width * levelCardX,Screen.height *  0.35f, (Screen.width * 0.47f), Screen.height * 0.44f),string.Empty, guiSkin.customStyles[8]))
					{
						Invoke("asp", 2);
					}
				}

				if(level2Bool)
				{	
					// Levels 2 to 5 follow one pattern: the locked style only raises the notice,
					// and the open style loads scene 4, 6, 8 or 10 through asd, asd1, asd2 or
					// asd3.
					if(levelOpen2!=2)
					{
						if( GUI.Button(new Rect(Screen.width * levelCardX,Screen.height *  0.35f, (Screen.width * 0.47f), Screen.height * 0.44f),string.Empty, guiSkin.customStyles[12]))
						{
							Locked = true;
						}
					
					}
					else if(levelOpen2==2)
					{
						if( GUI.Button(new Rect(Screen.width * levelCardX,Screen.height *  0.35f, (Screen.width * 0.47f), Screen.height * 0.44f),string.Empty, guiSkin.customStyles[9]))
						{
							Invoke("asd", 2);
						}
						
					}
				}
				if(level3Bool)
				{	
					if(levelOpen3!=3)
					{
						if( GUI.Button(new Rect(Screen.width * levelCardX,Screen.height *  0.35f, (Screen.width * 0.47f), Screen.height * 0.44f),string.Empty, guiSkin.customStyles[13]))
						{
							Locked=true;
						}
						
					}
					else if(levelOpen3==3)
					{
						if( GUI.Button(new Rect(Screen.width * levelCardX,Screen.height *  0.35f, (Screen.width * 0.47f), Screen.height * 0.44f),string.Empty, guiSkin.customStyles[10]))
						{
							Invoke("asd1", 2);
						}
						
					}
				}
				if(level4Bool)
				{	
					if(levelOpen4!=4)
					{
						if( GUI.Button(new Rect(Screen.width * levelCardX,Screen.height *  0.35f, (Screen.width * 0.47f), Screen.height * 0.44f),string.Empty, guiSkin.customStyles[14]))
						{
							Locked=true;
						}
						
					}
					else if(levelOpen4==4)
					{
						if( GUI.Button(new Rect(Screen.width * levelCardX,Screen.height *  0.35f, (Screen.width * 0.47f), Screen.height * 0.44f),string.Empty, guiSkin.customStyles[11]))
						{
							Invoke("asd2", 2);
						}
						
					}
				}
				if(level5Bool)
				{	
					if(levelOpen5!=5)
					{
						if( GUI.Button(new Rect(Screen.width * levelCardX,Screen.height *  0.35f, (Screen.width * 0.47f), Screen.height * 0.44f),string.Empty, guiSkin.customStyles[15]))
						{
							Locked=true;
						}
						
					}
					else if(levelOpen5==5)
					{
						if( GUI.Button(new Rect(Screen.width * levelCardX,Screen.height *  0.35f, (Screen.width * 0.47f), Screen.height * 0.44f),string.Empty, guiSkin.customStyles[18]))
						{
							Invoke("asd3", 2);
						}
						
					}
				}
			}
			// start uses a large side panel and loads scene 2; start1 to start7 use a bottom strip
			// and load scenes 4, 6, 8, 10, 6, 7 and 8 through asd to asd6.
			if(start)
			{
				GUI.DrawTexture(new Rect(Screen.width*0.65f, Screen.height * 0.15f, Screen.width*0.35f, Screen.height*0.65f),objective1);
				if( GUI.Button(new Rect(Screen.width * 0.75f,Screen.height *  0.88f, (Screen.width * 0.2f), Screen.height * 0.1f),string.Empty, guiSkin.customStyles[8]))
				{
					Invoke("asp", 2);
				}


			}


		    if(start1)
			{
				GUI.DrawTexture(new Rect(Screen.width*0.25f, Screen.height * 0.87f, Screen.width*0.35f, Screen.height*0.1f),objective2);
				if( GUI.Button(new Rect(Screen.width * 0.75f,Screen.height *  0.88f, (Screen.width * 0.2f), Screen.height * 0.1f),string.Empty, guiSkin.customStyles[8]))
				{
					Invoke("asd", 2);
				}
				
				
			}

			if(start2)
			{
				GUI.DrawTexture(new Rect(Screen.width*0.25f, Screen.height * 0.87f, Screen.width*0.35f, Screen.height*0.1f),objective3);
				if( GUI.Button(new Rect(Screen.width * 0.75f,Screen.height *  0.88f, (Screen.width * 0.2f), Screen.height * 0.1f),string.Empty, guiSkin.customStyles[8]))
				{
					Invoke("asd1", 2);
				}
				
				
			}

			if(start3)
			{
				GUI.DrawTexture(new Rect(Screen.width*0.25f, Screen.height * 0.87f, Screen.width*0.35f, Screen.height*0.1f),objective4);
				if( GUI.Button(new Rect(Screen.width * 0.75f,Screen.height *  0.88f, (Screen.width * 0.2f), Screen.height * 0.1f),string.Empty, guiSkin.customStyles[8]))
				{
					Invoke("asd2", 2);
				}
				
				
			}

			if(start4)
			{
				GUI.DrawTexture(new Rect(Screen.width*0.25f, Screen.height * 0.87f, Screen.width*0.35f, Screen.height*0.1f),objective5);
				if( GUI.Button(new Rect(Screen.width * 0.75f,Screen.height *  0.88f, (Screen.width * 0.2f), Screen.height * 0.1f),string.Empty, guiSkin.customStyles[8]))
				{
					Invoke("asd3", 2);
				}
				
				
			}

			if(start5)
			{
				GUI.DrawTexture(new Rect(Screen.width*0.25f, Screen.height * 0.87f, Screen.width*0.35f, Screen.height*0.1f),objective6);
				if( GUI.Button(new Rect(Screen.width * 0.75f,Screen.height *  0.88f, (Screen.width * 0.2f), Screen.height * 0.1f),string.Empty, guiSkin.customStyles[8]))
				{
					Invoke("asd4", 2);
				}
				
				
			}

			if(start6)
			{
				GUI.DrawTexture(new Rect(Screen.width*0.25f, Screen.height * 0.87f, Screen.width*0.35f, Screen.height*0.1f),objective7);
				if( GUI.Button(new Rect(Screen.width * 0.75f,Screen.height *  0.88f, (Screen.width * 0.2f), Screen.height * 0.1f),string.Empty, guiSkin.customStyles[8]))
				{
					Invoke("asd5", 2);
				}
				
				
			}

			if(start7)
			{
				GUI.DrawTexture(new Rect(Screen.width*0.25f, Screen.height * 0.87f, Screen.width*0.35f, Screen.height*0.1f),objective8);
				if( GUI.Button(new Rect(Screen.width * 0.75f,Screen.height *  0.88f, (Screen.width * 0.2f), Screen.height * 0.1f),string.Empty, guiSkin.customStyles[8]))
				{
					Invoke("asd6", 2);
				}
				
				
			}


		}
		
	}
	/// <summary>
	/// These loaders are reached only through Invoke with their string names, so renaming one
	/// breaks its Invoke call without a compile error.
	/// </summary>
	void asp(){
		Load();
		Application.LoadLevel(2);
	}
	void asd(){
		Load();
		Application.LoadLevel(4);
	}
	void asd1(){
		Load();
		Application.LoadLevel(6);
	}
	void asd2(){
		Load();
		Application.LoadLevel(8);
	}
	void asd3(){
		Load();
		Application.LoadLevel(10);
	}

	void asd4(){
		Load();
		Application.LoadLevel(6);
	}
	void asd5(){
		Load();
		Application.LoadLevel(7);
	}
	void asd6(){
		Load();
		Application.LoadLevel(8);
	}
	/// <summary>
	/// asd7 and asd8 follow the same pattern for scenes 9 and 10.
	/// </summary>
	void asd7(){
		Load();
		Application.LoadLevel(9);
	}
	void asd8(){
		Load();
		Application.LoadLevel(10);
	}
	/// <summary>
	/// Shows a large handheld spinner before the scene load; the style argument is the Android
	/// indicator style.
	/// </summary>
	void Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	
	}
	/// <summary>
	/// Selected carousel level, 1 to 5; exactly one of the levelNBool flags matches it.
	/// </summary>
	int levelValue;
	
	bool level1Bool,level2Bool,level3Bool,level4Bool,level5Bool;
}
