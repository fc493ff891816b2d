using UnityEngine;

public class bulletspeed : MonoBehaviour {
	public int timein=1000;
	void Update () {
		timein--;
		transform.Translate (Vector3.forward * Time.deltaTime * 100);
		// Starting at 1000 and decreasing, timein never reaches 100000.
		if (timein == 100000) {
						Destroy (gameObject);
				}
	}
}
