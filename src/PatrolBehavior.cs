using UnityEngine;

// The patrol that activation_nev switches off when the chase begins.
public class PatrolBehavior : MonoBehaviour {
}
