using UnityEngine;

public class soundManager : MonoBehaviour 
{	
	public soundManager()
	{
	}

	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
