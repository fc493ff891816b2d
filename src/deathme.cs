/*
 * Any trigger contact loads the scene at build index 12.
 */
using UnityEngine;

public class deathme : MonoBehaviour {

	void OnTriggerEnter(){
		Application.LoadLevel (12);
	}

}
