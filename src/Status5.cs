/*
 * Holds one public static int, a single value for the whole process that is zero until it is set.
 */
using UnityEngine;

public class Status5 : MonoBehaviour {

	public static int died;
}
