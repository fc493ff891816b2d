/*
 * Moves a bullet forward at 70 units per second and destroys it after 9100 frames.
 */
using UnityEngine;

public class bulletmove : MonoBehaviour {
	public int timein=10000;
	void Start () {
	}
	
	void Update () {
		timein--;
		transform.Translate (Vector3.forward * Time.deltaTime * 70);
		if (timein == 900) {
						Destroy (gameObject);
				}
	}


}
