/*
 * On any trigger entry, shows message a in t, activates b and pauses time.
 */
using UnityEngine;
using UnityEngine.UI;

public class train1 : MonoBehaviour {

public	string a="Hey!you have completed your traing 1";
	public Text t;
	public GameObject b;
	void OnTriggerEnter(){
		t.text = a;
		b.SetActive (true);
		Time.timeScale = 0;

		}

}
