/*
 * Pressing G sets a 640 by 1136 windowed resolution and saves a double-size screenshot named with
 * the screen size and a counter.
 */
using UnityEngine;

public class takeScreenShot : MonoBehaviour {
	private string resolution;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.G))
		{


			Screen.SetResolution(640, 1136,false);
			resolution = ""+ Screen.width + "X" + Screen.height ;
			
			Application.CaptureScreenshot("ScreenShot-"+resolution+"-" + PlayerPrefs.GetInt("number",0) + ".png", 2);
			// The counter lives in PlayerPrefs, so file numbers keep rising across runs.
			PlayerPrefs.SetInt("number",PlayerPrefs.GetInt("number",0)+1);
			
		}
	}
}
