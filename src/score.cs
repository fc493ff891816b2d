/*
 * Counts trigger entries by ship-tagged colliders and shows the total as HITS text.
 */
using UnityEngine;
using UnityEngine.UI;

public class score : MonoBehaviour {

	public int c;
	public Text countt;
	
	void Start () {
		c = 0;
		// Calls Update directly so the label reads zero before the first frame.
		Update ();
	}

	void OnTriggerEnter(Collider other){
		if (other.gameObject.CompareTag ("ship")) {
						c++;
				}
	}
	
	void Update () {
		countt.text = "HITS :" + c.ToString ();
	}
}
