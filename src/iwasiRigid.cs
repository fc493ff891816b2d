/*
 * A click gives the rigidbody an upward and forward impulse and plays the object's second
 * AudioSource, which must exist.
 */
using UnityEngine;

public class iwasiRigid : MonoBehaviour {
	public bool mizuwoeta;
	void OnMouseDown(){
		Rigidbody rb = GetComponent<Rigidbody> ();
		rb.AddForce (Vector3.up * 5f + Vector3.forward * 2f, ForceMode.Impulse);
		GetComponents<AudioSource> () [1].Play();
	}
}
