using UnityEngine;

public class activation_nevIdle : MonoBehaviour 
{

    /// <summary>
    /// Starts disabled and turns on once attack is set while unpaused.
    /// </summary>
    public NevMesh nmesh ;

	void Start () 
	{
		nmesh.enabled = false ;
	}

	void Update () 
	{
		if (!Score.isPausee && FPSInputController.attack) 
		{
			nmesh.enabled = true;
		}	
	}

}
