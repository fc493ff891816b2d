// Plays the engine's part for the boat level (scorere.cs): builds what the scene would hold, then runs frames.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	public static GameObject Hidden () {
		GameObject g = new GameObject ();
		g.SetActive (false);
		return g;
	}
	static Text Hud () { return new GameObject ().AddComponent<Text> (); }
	static GameObject Thing (string tag, float z) {
		GameObject g = new GameObject ();
		g.tag = tag;
		g.transform.position = new Vector3 (0, 0, z);
		g.AddComponent<Collider> ();
		return g;
	}

	// The player with movement and scorere, the HUD, buttons and name field, two coins and the boat ahead, wired as the scene would.
	public static scorere BoatLevel () {
		GameObject player = new GameObject ();
		player.AddComponent<movement> ();
		scorere s = player.AddComponent<scorere> ();
		s.player = player;
		s.st = 60;
		s.t = Hud ();
		s.board = Hud ();
		s.a = Hud ();
		s.usertext = Hud ();
		s.butt = Hidden ();
		s.butt1 = Hidden ();
		s.butt2 = Hidden ();
		s.conbut = Hidden ();
		s.continuegame = Hidden ();
		s.inputf = Hidden ();
		s.usernameif = s.inputf.AddComponent<InputField> ();
		Thing ("coins", 5);
		Thing ("coins1", 10);
		s.boat = Thing ("boat", 15);
		return s;
	}

	// Holds W for the given frames; the physics' part: whatever the player reaches gets OnTriggerEnter.
	public static void Drive (scorere s, int frames) {
		for (int f = 0; f < frames; f++) {
			GameObject.Frame (KeyCode.W);
			foreach (Collider c in GameObject.scene.ConvertAll (g => g.GetComponent<Collider> ()))
				if (c != null && Vector3.Distance (c.transform.position, s.transform.position) < 0.1f)
					s.gameObject.SendMessage ("OnTriggerEnter", c);
		}
	}

	static void Show (scorere s) {
		Vector3 p = s.transform.position;
		Console.WriteLine ("position ({0:0.0}, {1:0.0}, {2:0.0})  {3}  {4}  {5}", p.x, p.y, p.z, s.t.text, s.a.text, s.board.text);
	}

	static void Main (string[] args) {
		scorere s = BoatLevel ();
		if (args.Length > 0)
			s.url = args[0];
		for (int i = 0; i < 3; i++) {
			Drive (s, 25);
			Show (s);
		}
		s.usernameif.text = "Player One";
		GameObject.Frame (KeyCode.Return);
		GameObject.Frame ();
		Console.WriteLine ("Return sends the name {0} and the score {1} to {2}", s.username, s.scoremain, s.url);
	}
}
