/*
 * Splash screen: it blinks a tap prompt over a full-screen background and loads the Menu scene on
 * the first active touch or left mouse press.
 */
using UnityEngine;

public class TapTC : MonoBehaviour 
{
	public Texture BackGroundtex1;
	public Texture tap1;
	public float timerr = 0.0f; 
	bool OF ;
	int fingerCount =0;
	
	public Texture loading;
	public Texture loadingTexture;
	bool isloading;
	
	string name;

	void Start () 
	{
		OF=true;
		isloading = false;
	}
	
	void Update () 
	{
		timerr += Time.deltaTime;

		foreach(Touch touch in Input.touches)
		{
			if(touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
			{
				// Counts each touch still in progress; the counter only grows, so any such touch
				// loads Menu this same frame.
				fingerCount++;
				isloading = true;
				
				
			}
		}
		
		
		if(Input.GetMouseButtonDown(0))
		{
			fingerCount++;
			isloading = true;
			
		}
		if (fingerCount > 0) {
			Application.LoadLevel ("Menu");
		}
	}
	void OnGUI()
	{
		GUI.DrawTexture (new Rect (0,0,Screen.width,Screen.height),BackGroundtex1);

		// Update adds frame time and the reset below fires past 2, so the prompt shows only while
		// timerr is between 1 and 2, making it blink.
		if(timerr >1)
		{
			GUI.DrawTexture (new Rect (Screen.width*0.25f,Screen.height*0.8f,Screen.width*0.35f,Screen.height*0.08f),tap1);
		}
		if(timerr > 2)
		{
			timerr=0;
		}
		
		if ( isloading )
		{
			GUI.DrawTexture( new Rect( 0 , 0 , Screen.width , Screen.height) , loading );
			
			GUI.DrawTexture( new Rect( 0 , Screen.height*0.45f , Screen.width , Screen.height*0.15f) , loadingTexture );
		}
		
	}
}
