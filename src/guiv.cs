/*
 * Assigns movie texture m to this RawImage and starts playback in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class guiv : MonoBehaviour {
	public MovieTexture m;
	void Start () {
		GetComponent<RawImage> ().texture = m;
		m.Play ();
	
	}
	
	void Update () {
	
	}
}
