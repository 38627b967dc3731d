using UnityEngine;

public class soundManager : MonoBehaviour 
{	
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
