using UnityEngine;

public class pointer : MonoBehaviour {
	public bool raise;
	bar fillbar;
	// Use this for initialization
public GameObject ga;
	void Start () {
		fillbar = ga.GetComponent<bar> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Hides itself once the bar has completed a fill.
		if (fillbar.ind == true) {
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
