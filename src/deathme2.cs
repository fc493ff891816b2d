/*
 * Any trigger contact loads the scene at build index 13.
 */
using UnityEngine;

public class deathme2 : MonoBehaviour {

	void OnTriggerEnter(){
		Application.LoadLevel (13);
	}

}
