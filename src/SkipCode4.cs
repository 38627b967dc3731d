/*
 * Mission intro for build index 11: the caption shows for about 8 seconds, the skip button loads
 * at once, and after 20 seconds nextLevel starts the device spinner and loads it.
 */
using UnityEngine;

public class SkipCode4 : MonoBehaviour {
	public GUISkin gui;
	bool showMission;
	// Use this for initialization
	void Start () {
		showMission=true;
		
	}
	
	// Update is called once per frame
	void Update () {
		Invoke("nextLevel",20.0f);
	}
	
	void OnGUI () {
		if (showMission==true)
		{
			// The caption sits at 20% of screen height; the skip button sits at 75% width and 74%
			// height.
			GUI.Label (new Rect (Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 3, Screen.height * 3), "Save Innocent Deer From Golden Eagle Attack ", gui.customStyles [2]);
			Invoke("jaa",8.0f);
		}
		
		if (GUI.Button (new Rect (Screen.width*0.75f, Screen.height * 0.74f, Screen.width * (0.15f), Screen.height * 0.15f), "",gui.customStyles[1])){
			Application.LoadLevel(11);
		}
	}
	
	void nextLevel (){
		Load();
		Application.LoadLevel (11);
	}
	void jaa()
	{
		showMission = false;
	}
	void Load() {
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
	}
}
