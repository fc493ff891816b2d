/*
 * Main-menu buttons that quit or load build index 6 or 7.
 */
using UnityEngine;

public class menu : MonoBehaviour {
		public void exit1()
	{
		Application.Quit ();
	}
		public void startgame()
		{
		Application.LoadLevel (6);
		}
	public void leaderboard(){
		Application.LoadLevel(7);
	}


}
