using UnityEngine;

public class restart : MonoBehaviour {

	public void erestart()
	{
		// Restart loads scene 4 without resetting timeScale.
		Application.LoadLevel (4);

	}

		public void exit()
	{
	Application.Quit ();
	}

	public void mainmenu()
	{
		Application.LoadLevel (2);
	}
}
