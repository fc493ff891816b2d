/*
 * Turns the object about its own up axis at 40 degrees per second while Z or C is held.
 */
using UnityEngine;

public class cameramove : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		if (Input.GetKey(KeyCode.Z)) {
			transform.Rotate(Vector3.up,-40*Time.deltaTime);
	}
		if (Input.GetKey(KeyCode.C)) {
			transform.Rotate(Vector3.up,40*Time.deltaTime);
		}
}
}
