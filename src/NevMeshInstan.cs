using UnityEngine;

// The chase of an instantiated enemy that activation_nevInstan switches on when the player attacks.
public class NevMeshInstan : MonoBehaviour {
}
