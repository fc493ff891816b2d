/*
 * Tracks health and a collection meter, and drives the death, pause and level-complete UI. Every
 * trigger contact costs health, and green-tagged contacts also raise the greenometer and are
 * destroyed. Update copies healthp into the health bar each frame and reacts to empty health, the
 * Escape and P keys, and a full meter.
 */
using UnityEngine;
using UnityEngine.UI;
public class health : MonoBehaviour {
	public float healthp;
	Image healthbarimage;
	public GameObject kaka,healthbar,b1,b2,b3,death;
	public GameObject cam;
	public Text deathr;
	public GameObject player;
	public GameObject boat;
	public float st=50f;
	public damage da;
	public Text t;
	public Text timer;
	Image greenometer;
	public GameObject greenometergameobject;

	void Start () {
		healthp = 3f;
		greenometer = greenometergameobject.GetComponent <Image> ();
		greenometer.fillAmount = 0;
		healthbarimage=healthbar.GetComponent<Image> ();
		Time.timeScale=1f;
		healthbarimage.fillAmount = healthp;
	}
	void OnTriggerEnter(Collider col){
		
		// Each hit subtracts 1/32, and fillAmount clamps to the 0–1 range. Starting from 3, the
		// bar therefore stays full for 64 hits and empties after 32 more.
		healthp = healthp - 0.03125f;
		if (col.gameObject.CompareTag ("green")) {
			greenometer.fillAmount +=0.03125f;
			Destroy(col.gameObject);
		}
		}
		
	
	void Update () {
		st = st - Time.deltaTime;
		if (healthbarimage.fillAmount == 0) {
			Destroy(player);
			Destroy(boat);
				
			cam.SetActive(true);
			deathr.text="Oh!! Try to dodge and give it an another try";
			b1.SetActive(true);
			b2.SetActive(true);
			b3.SetActive(true);
		}
		if (Input.GetKeyUp (KeyCode.Escape)) {
			Time.timeScale = 0;
			b1.SetActive (true);
			b2.SetActive (true);
			b3.SetActive (true);
		} else if (Input.GetKeyUp (KeyCode.P)) {
			Time.timeScale = 1;
			b1.SetActive (false);
			b2.SetActive (false);
			b3.SetActive (false);
		}
		// Thirty-two green pickups fill the meter (32 × 0.03125 = 1).
		if (greenometer.fillAmount >= 1) {
			deathr.text="Level Completed You are progressing in saving the world";

			kaka.SetActive (true);
		}
		healthbarimage.fillAmount = healthp;
	}
}
