using UnityEngine;

public class activation_nevInstan : MonoBehaviour 
{

    /// <summary>
    /// Starts disabled and turns on once attack is set while unpaused.
    /// </summary>
    public NevMeshInstan nmesh ;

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
