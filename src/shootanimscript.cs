using UnityEngine;

public class shootanimscript : MonoBehaviour {

	// Use this for initialization
public	Animator anim;
	public bool shot;
	public bool idle;

	void Start () {
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		//shoot
		if (Input.GetButtonDown ("Fire1")) {
			shot=true;
			idle=false;
		} else {
			shot=false;
			idle=true;
		}

		anim.SetBool ("idle", idle);
		anim.SetBool ("shoot", shot);
	
	}
}
