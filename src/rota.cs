using UnityEngine;

public class rota : MonoBehaviour {

	public Transform player;
	public float pd;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		pd = Vector3.Distance (player.position, transform.position);
		// Only turns toward the player within 200 units.
		if (pd < 200) {
						lookatplayer ();
				}


	
	}

	void lookatplayer(){
		Quaternion rot = Quaternion.LookRotation (player.position - transform.position);
		// Slerp by deltaTime times 5 eases the turn rather than snapping.
		transform.rotation = Quaternion.Slerp (transform.rotation, rot, Time.deltaTime * 5);
	}
}
