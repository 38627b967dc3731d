using UnityEngine;

public class Texty : MonoBehaviour {

	public Texture tap1;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnGUI()
	{
		// Spans 0.37–0.62 of the width, about centred horizontally.
		GUI.DrawTexture (new Rect (Screen.width*0.37f,Screen.height*0.5f,Screen.width*0.25f,Screen.height*0.05f),tap1);
	
	}
}
