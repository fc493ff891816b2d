/*
 * Fills a UI image while the linked pointer reports contact, and counts a point each time the fill
 * completes.
 */
using UnityEngine;
using UnityEngine.UI;

public class bar : MonoBehaviour {
	public Image image;
	public GameObject g;
	public long score;
	public long t;
	public GameObject game;
	pointer point;
	public bool ind;
	public GameObject cross;
	// Use this for initialization
void Start () {
		point = g.GetComponent<pointer> ();
		image = GetComponent<Image>();	
	}
	
	// Update is called once per frame
	void Update () {
		if (point.raise) {
			game.SetActive(true);
			// At 0.002 per frame, the bar fills after 500 frames of contact, so the fill time
			// depends on frame rate.
			image.fillAmount += 0.002f;
		}
		if(point.raise==false){
				game.SetActive(false);
			}
		// Completion resets the fill to zero and sets ind, which pointer polls so it can
		// deactivate itself.
		if (image.fillAmount == 1.00f) {
			score++;
			game.SetActive (false);
			ind=true;
			image.fillAmount=0.00f;
		}
		if (image.fillAmount == 0.00f) {
		}
	}
	void disp(){

	}
}
