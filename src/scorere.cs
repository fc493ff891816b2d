/*
 * Runs a timed collection level in which pickups raise scoremain and touching the boat ends the
 * level with a total score. A fall or a timeout shows the retry panel. The trigger path and Update
 * share the countdown st and scoremain, and continuebuttmore undoes the Escape pause. Pressing
 * Return sends the typed name and the score as two unawaited WWW requests.
 */
using UnityEngine;
using UnityEngine.UI;
public class scorere : MonoBehaviour {
	public Text t;
	public Text board;
	public GameObject butt;
	public GameObject butt1;
	public GameObject butt2;
	public GameObject inputf;
	public GameObject conbut;
	public GameObject continuegame;
	public GameObject player;
	public GameObject boat;
	public int scoremain;
	public float st;
	public Text a;
	public double totsc;
	public Text usertext;
	public string username;
	public string url="http://scores.example";
	public InputField usernameif;
	private string username1;
	public bool offon;
	// Use this for initialization
	void Start () {
		t.text="Your Score: "+scoremain.ToString ();
	
	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.CompareTag ("coins")) {
						scoremain++;
			Destroy(col.gameObject);
			t.text="Your Score: "+scoremain.ToString ();
				}
		if (col.gameObject.CompareTag ("coins1")) {
			scoremain=scoremain+5;
			Destroy(col.gameObject);
			t.text="Your Score: "+scoremain.ToString ();
		}
		if (col.gameObject.CompareTag ("boat")) {
			Time.timeScale=0;
			// Each coin counts 9 and each remaining second counts 1. For example, 20.4 s and 3
			// coins give 47.4, which displays as 47.
			totsc=st+scoremain*9;
			board.text="LEVEL COMPLETED\nScore:"+totsc.ToString ("0");
			conbut.SetActive(true);
			inputf.SetActive(true);
			if(Input.GetKeyUp(KeyCode.Return)){
				username=usertext.text;
			}

			if(st<=0)
			{
				st=0;
			}
		}
		if (col.gameObject.CompareTag ("fall")) {
			butt.SetActive(true);
			butt1.SetActive(true);
			butt2.SetActive(true);
			player.SetActive(false);
			st=0;
			scoremain=0;
			board.text="Oh! Be careful while jumping.Give it another try";
		}
	}
	void Update () {
		if (Input.GetKeyUp (KeyCode.Return)) {
			username=usernameif.text;
			// Percent-escaping keeps spaces or slashes in the name from splitting the URL path.
			string usernamepath = System.Uri.EscapeDataString(username);
			new WWW(url+"/add/"+usernamepath);
			new WWW(url+"/update/"+usernamepath+scoremain);
		}
		// The countdown uses scaled time, so it stops while timeScale is 0 after a pause or a
		// level completion.
		st = st - Time.deltaTime;
		a.text = "Time left :" + st.ToString ("0");
		if (st <= 0) {
			st=0;
			boat.SetActive(false);
			scoremain=0;
			butt.SetActive(true);
			butt1.SetActive(true);
			butt2.SetActive(true);
			player.SetActive(false);
			board.text="Oh!You were too late ,The boat has sunk.Give it another try ";
		}
		// Pausing hides the player, and continuebuttmore reverses each of these changes.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			board.text=("PAUSE");
			butt.SetActive(true);
			butt1.SetActive(true);
			butt2.SetActive(true);
			player.SetActive(false);
			Time.timeScale=0;
			continuegame.SetActive(true);
		}
	}

	/// <summary>
	/// Hides the pause panel, re-enables the player and restarts the clock.
	/// </summary>
	public void continuebuttmore(){
		Time.timeScale=1;
		board.text=string.Empty;
		butt.SetActive (false);
		butt1.SetActive (false);
		butt2.SetActive (false);
		player.SetActive (true);		
		continuegame.SetActive (false);
	}
}
