using UnityEngine;

public class pointer : MonoBehaviour {
	public bool raise;
	bar a;
	// Use this for initialization
public GameObject ga;
	void Start () {
		a = ga.GetComponent<bar> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Hides itself once the bar has completed a fill.
		if (a.ind == true) {
			gameObject.SetActive(false);
		}
	
	}

	void OnTriggerEnter(){
		raise = true;
	}
	void OnTriggerExit(){
		raise = false;
	}
}
