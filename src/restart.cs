/*
 * Game-over buttons that restart scene 4, quit, or return to scene 2; both loads restore normal
 * time speed first.
 */
using UnityEngine;

public class restart : MonoBehaviour {

	public void erestart()
	{
		Time.timeScale = 1f;
		Application.LoadLevel (4);

	}

		public void exit()
	{
	Application.Quit ();
	}

	public void mainmenu()
	{
		Time.timeScale = 1f;
		Application.LoadLevel (2);
	}
}
