using UnityEngine;

public class timescript : MonoBehaviour {
	public double st=0;
	public double tt=0;
	public int a,level;
	// Use this for initialization
	void Start () {
		st = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		tt = Time.time - st;
		// After a seconds the given level loads.
		if (tt > a) {
			Application.LoadLevel(level);
				}
	}
}
