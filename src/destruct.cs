/*
 * Button handler that deactivates the two assigned objects a and b.
 */
using UnityEngine;

public class destruct : MonoBehaviour {
	public GameObject a,b;

	public void dest(){
		a.SetActive (false);
		b.SetActive (false);
	}
}
