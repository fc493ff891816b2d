/*
 * Moves a projectile forward at 100 units per second and destroys it after 900 frames.
 */
using UnityEngine;

public class bulletspeed : MonoBehaviour {
	public int timein=1000;
	void Update () {
		timein--;
		transform.Translate (Vector3.forward * Time.deltaTime * 100);
		if (timein == 100) {
						Destroy (gameObject);
				}
	}
}
