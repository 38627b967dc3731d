using UnityEngine;

// The chase on the nav mesh that activation_nev and activation_nevIdle switch on when the player attacks.
public class NevMesh : MonoBehaviour {
}
