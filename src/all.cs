/*
 * Button handlers that reset the time scale to normal, then load a scene by build index or quit.
 */
using UnityEngine;

public class all : MonoBehaviour {
	public void startgameontime()
	{
		// Restores normal speed first, since pause screens set timeScale to 0 and that global
		// value survives a scene load.
		Time.timeScale = 1f;
		Application.LoadLevel (4);
	}
	public void continurgame(){
		Time.timeScale = 1f;
		Application.LoadLevel (9);
	}
	public void train2(){
		Time.timeScale = 1f;
		Application.LoadLevel (14);
	}
	public void tra(){
		Time.timeScale = 1f;
		Application.LoadLevel (13);
	}
	public void train1(){
		Time.timeScale = 1f;
		Application.LoadLevel (12);
	}
	public void finals(){
		Time.timeScale = 1f;
		Application.LoadLevel (15);
	}
	public void conbut(){
		Time.timeScale = 1f;
		Application.LoadLevel (10);
	}	
	/// <summary>
	/// Loads index 2, the same scene as mainmenu.
	/// </summary>
	public void intro()
	{
		Time.timeScale = 1f;
		Application.LoadLevel (2);
	}
	public void continueo(){
		Time.timeScale = 1f;
		Application.LoadLevel (11);
	}
	public void maingame(){
		Time.timeScale = 1f;
		Application.LoadLevel (3);
	}
	public void mainmenu(){
		Time.timeScale = 1f;
		Application.LoadLevel (2);
	}
	public void skip ()
	{
		Time.timeScale = 1f;
		Application.LoadLevel (8);
	}
	public void axit(){
		Time.timeScale = 1f;
		Application.Quit ();
	}
}
