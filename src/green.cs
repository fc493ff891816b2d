/*
 * Loads scene 0 when a collider tagged sensor enters; Start restores normal time speed.
 */
using UnityEngine;

public class green : MonoBehaviour {

	void Start () {
		Time.timeScale=1f;
	}
	void OnTriggerEnter(Collider col){
		if (col.gameObject.CompareTag("sensor")){
			Application.LoadLevel(0);
		}
	}
	void Update () {
	
	}
}
