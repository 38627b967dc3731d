/*
 * Collects a player name once: the button handler stores a non-empty name and a flag of 1 in
 * PlayerPrefs, and Start checks that flag so later runs of this scene go straight to the
 * Taptocontinue scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Getname : MonoBehaviour 
{

	private bool isloading;
	public Texture loading;
	public GameObject getName;
	private string userName;
	public Button ContBtn;
	private int nameEnteredValue;
	// Use this for initialization
	void Start () 
	{
		
		isloading = false;
		
		ContBtn.onClick.AddListener(()=>{ SaveName();});
		nameEnteredValue = PlayerPrefs.GetInt("NameEntered");
		if (nameEnteredValue == 1)
		{
			isloading = true;
			Application.LoadLevel("Taptocontinue");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void SaveName()
	{
		userName =getName.GetComponent<Text>().text;
		// An empty field does nothing, so the flag stays unset and the prompt appears again the
		// next time this scene starts.
		if (userName != string.Empty)
		{
			isloading = true;
			PlayerPrefs.SetString("UserEnteredName",userName);
			PlayerPrefs.SetInt("NameEntered",1);
			PlayerPrefs.Save();
			Application.LoadLevel("Taptocontinue");
			
		}
	}
	void OnGUI () 
	{
		
		if ( isloading )
		{
			GUI.DrawTexture( new Rect( 0 , 0 , Screen.width , Screen.height) , loading );
		}
	}
}
