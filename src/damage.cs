/*
 * Counts trigger hits down from hc; at zero, it hides explose and ak and shows gg.
 */
using UnityEngine;

public class damage : MonoBehaviour {
	public int hc=2;
	public bool a;
public GameObject ak,explose,gg;
	void Start () {

	}
	
	void Update () {
	
	}
	void OnTriggerEnter(){
		hc--;
		a = true;
		if (hc <= 0) {
			explose.SetActive(false);
			gg.SetActive(true);
			ak.SetActive (false);

		}
	}
}
