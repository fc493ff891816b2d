using UnityEngine;

public class playershoot : MonoBehaviour {

	public GameObject so;
	public GameObject sp;

	// Update is called once per frame
	void Update () {
		// One projectile per click, placed at sp's pose.
		if (Input.GetButtonDown ("Fire1")) {
			Instantiate(so,sp.transform.position,sp.transform.rotation);
		}
	
	}
}
