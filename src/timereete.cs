using UnityEngine;

public class timereete : MonoBehaviour {
	public double st=0;
	public double tt=0;
public int a,level;
	public GameObject ala;
	// Use this for initialization
	void Start () {
		st = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		// Elapsed time since Start in scaled seconds; it stops while timeScale is 0.
		tt = Time.time - st;
		// Shows ala once more than a seconds have passed.
		if (tt > a) {
			ala.SetActive(true);
				}
	}
}
