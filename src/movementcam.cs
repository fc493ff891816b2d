/*
 * Moves forward at a constant 5 units per second and only steers left or right, at the same 22
 * degrees per second as movement.
 */
using UnityEngine;

public class movementcam : MonoBehaviour {
	void Update () {
		transform.Translate(Vector3.forward*5*Time.deltaTime);
		if (Input.GetKey (KeyCode.LeftArrow)||Input.GetKey (KeyCode.A)) {
			transform.Rotate (Vector3.up, -22 * Time.deltaTime);
		}
		if (Input.GetKey (KeyCode.RightArrow)||Input.GetKey (KeyCode.D)) {
			transform.Rotate (Vector3.up, 22 * Time.deltaTime);

		}
}
}
