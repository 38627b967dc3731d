/*
 * Holds two public static bool flags, each a single value for the whole process; the class has no
 * methods.
 */
using UnityEngine;

public class Score : MonoBehaviour {

	public static bool isPausee;
	public static bool haha;
}
