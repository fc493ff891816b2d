/*
 * Shows a and b and hides c and d while up/W or down/S is pressed, and swaps them back on release.
 */
using UnityEngine;
using UnityEngine.UI;

public class invis1 : MonoBehaviour {
	public GameObject a,b,c,d;
	public int c1;

	void Update () {
		if (Input.GetKeyDown (KeyCode.UpArrow) || Input.GetKeyDown (KeyCode.W)) {
			a.SetActive(true);
			b.SetActive(true);
			c.SetActive(false);
			d.SetActive(false);
		}else if(Input.GetKeyUp (KeyCode.UpArrow) || Input.GetKeyUp (KeyCode.W)){
			a.SetActive(false);
			b.SetActive(false);
			c.SetActive(true);
			d.SetActive(true);
		}
		if (Input.GetKeyDown (KeyCode.DownArrow) || Input.GetKeyDown (KeyCode.S)) {
			a.SetActive(true);
			b.SetActive(true);
			c.SetActive(false);
			d.SetActive(false);
		}else if(Input.GetKeyUp (KeyCode.DownArrow) || Input.GetKeyUp (KeyCode.S)){
			a.SetActive(false);
			b.SetActive(false);
			c.SetActive(true);
			d.SetActive(true);
		}
	}
}
