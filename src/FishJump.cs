/*
 * Moves this object around a loop of three target transforms. Each frame it steps toward the
 * current target at speed units per second and turns smoothly to face it. counter picks the target
 * and moves 1 → 2 → 3 → 1 once the object reaches that target.
 */
using UnityEngine;

public class FishJump : MonoBehaviour {

	public float speed;

	private Transform _me;
	public Transform target1;
	public Transform target2;
	public Transform target3;
	/// <summary>
	/// Index of the current target, 1 to 3. Each Update branch moves only toward the target with
	/// this number.
	/// </summary>
	private int counter = 1;

	// Use this for initialization
	void Start () {
		if (!_me) {
			_me = transform;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (counter == 1) {
			// step is distance per frame, for example speed 4 at 0.02 s per frame gives 0.08
			// units. MoveTowards never overshoots the target.
			float step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, target1.position, step);

			// Slerp factor deltaTime * 9 eases the rotation toward facing the target rather than
			// snapping. At 0.02 s it covers 18% of the remaining turn per frame.
			_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation (target1.position - _me.position),
		                                 Time.deltaTime * 9f);
		}
		if (counter == 2) {
			float step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, target2.position, step);

			_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation (target2.position - _me.position),
		                                 Time.deltaTime * 9f);
		}
	if (counter == 3) {
			float step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, target3.position, step);

			_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation (target3.position - _me.position),
		                                 Time.deltaTime * 9f);
		}
		                                   
		// MoveTowards returns the target position exactly on the final step, so Unity's Vector3
		// equality, which is approximate, becomes true and the loop advances.
		if (transform.position == target1.position && counter == 1) {
			counter = 2;
				}
		if (transform.position == target2.position && counter == 2) {
			counter = 3;
				}
		if (transform.position == target3.position && counter == 3) {
			counter = 1;
				}

}
}
