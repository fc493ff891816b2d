/*
 * Keyboard driving: forward at 10 units per second, backward at 2, and turning at 22 degrees per
 * second about the local up axis.
 */
using UnityEngine;

public class movement : MonoBehaviour {
	void Start () {
	
	}
	void Update () {
		
		// The forward and back checks are independent, so holding both gives a net 8 units per
		// second forward.
		if (Input.GetKey (KeyCode.UpArrow)||Input.GetKey (KeyCode.W)) {
			transform.Translate(Vector3.forward* 10 * Time.deltaTime);
		}
		if (Input.GetKey (KeyCode.DownArrow)||Input.GetKey (KeyCode.S)) {
			transform.Translate(-Vector3.forward* 2 * Time.deltaTime);
		}
		if (Input.GetKey (KeyCode.LeftArrow)||Input.GetKey (KeyCode.A)) {
			transform.Rotate (Vector3.up, -22 * Time.deltaTime);
		}
		if (Input.GetKey (KeyCode.RightArrow)||Input.GetKey (KeyCode.D)) {
			transform.Rotate (Vector3.up, 22 * Time.deltaTime);

		}
	}
}
