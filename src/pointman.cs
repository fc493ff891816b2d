using UnityEngine;

public class pointman : MonoBehaviour {

	public GameObject so;
	public GameObject sp;
	public int a;

	// Update is called once per frame
	void Update () {
		// Spawns every tenth frame, so the rate follows frame rate.
		a++;

		shoot ();
	
	}

	void shoot(){

		if (a % 10==0) {
			Instantiate(so,sp.transform.position,sp.transform.rotation);		
				}
	}
}
