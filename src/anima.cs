/*
 * Sets the Animator's left, right and idle booleans each frame from the arrow keys or the A/D
 * keys.
 */
using UnityEngine;

public class anima : MonoBehaviour {
	Animator anim;
	void Start () {
		anim = GetComponent<Animator> ();
	
	}
	
	void Update () {
		// The flags stay set after the key is released; only the opposite key changes them.
		if (Input.GetKey (KeyCode.LeftArrow) || Input.GetKey (KeyCode.A)) {
			anim.SetBool ("idle", false);
			anim.SetBool ("left", true);
			anim.SetBool ("right",false);
		}
		if (Input.GetKey (KeyCode.RightArrow) || Input.GetKey (KeyCode.D)) {
			anim.SetBool ("idle", false);
			anim.SetBool ("right", true);
			anim.SetBool ("left",false);
		}
	}
}
