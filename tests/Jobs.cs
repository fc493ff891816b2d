using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test a job of shared/jobs.md, hosted on the engine stand-in. The engine's state is static, so all tests stay in this one class.
public class Jobs {
	public Jobs () {
		GameObject.scene.Clear ();
		Time.timeScale = 1;
		GameObject.Frame ();
		GameObject.Frame ();
	}

	static T Make<T> () where T : Component, new() { return new GameObject ().AddComponent<T> (); }
	static GameObject Off () {
		GameObject g = new GameObject ();
		g.SetActive (false);
		return g;
	}
	static void Frames (int n, params KeyCode[] held) {
		for (int i = 0; i < n; i++)
			GameObject.Frame (held);
	}
	// What the physics does when something with this tag touches the target.
	static GameObject Hit (Component target, string tag = "Untagged") {
		GameObject other = new GameObject ();
		other.tag = tag;
		target.gameObject.SendMessage ("OnTriggerEnter", other.AddComponent<Collider> ());
		return other;
	}
	static Vector3 Facing (Component c) { return c.transform.rotation * Vector3.forward; }
	static void Near (double expected, double actual) { Assert.Equal (expected, actual, 3); }

	[Fact]
	public void DrivingMovesAlongTheFacingAndTurns () {
		movement car = Make<movement> ();
		movementcam drift = Make<movementcam> ();
		cameramove cam = Make<cameramove> ();
		Frames (50, KeyCode.W);
		Near (10, car.transform.position.z);
		Near (5, drift.transform.position.z);
		Frames (50, KeyCode.S);
		Near (8, car.transform.position.z);
		Frames (50, KeyCode.D, KeyCode.C);
		Near (Math.Sin (22 * Math.PI / 180), Facing (car).x);
		Near (Math.Sin (40 * Math.PI / 180), Facing (cam).x);
		Frames (50, KeyCode.UpArrow);
		Near (10 * Math.Sin (22 * Math.PI / 180), car.transform.position.x);
		Near (8 + 10 * Math.Cos (22 * Math.PI / 180), car.transform.position.z);
		Frames (50, KeyCode.A, KeyCode.Z);
		Near (0, Facing (car).x);
		Near (0, Facing (cam).x);
	}

	[Fact]
	public void BoatLevelScoresCoinsAndCompletes () {
		scorere s = Program.BoatLevel ();
		Program.Drive (s, 50);
		Assert.Equal ("Your Score: 6", s.t.text);
		Program.Drive (s, 25);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal ("LEVEL COMPLETED\nScore:" + ((double)(s.st + 54)).ToString ("0"), s.board.text);
		Assert.True (s.conbut.activeSelf && s.inputf.activeSelf);
	}

	[Fact]
	public void ReturnSendsNameAndScoreToTheServer () {
		TcpListener probe = new TcpListener (IPAddress.Loopback, 0);
		probe.Start ();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop ();
		using HttpListener server = new HttpListener ();
		server.Prefixes.Add ("http://127.0.0.1:" + port + "/");
		server.Start ();
		List<string> seen = new List<string> ();
		Task.Run (() => {
			for (int i = 0; i < 2; i++) {
				HttpListenerContext c = server.GetContext ();
				seen.Add (c.Request.RawUrl);
				c.Response.Close ();
			}
		});
		scorere s = Program.BoatLevel ();
		s.url = "http://127.0.0.1:" + port;
		Program.Drive (s, 50);
		s.usernameif.text = "Ann Lee";
		GameObject.Frame (KeyCode.Return);
		GameObject.Frame ();
		Assert.Equal (new[] { "/add/Ann%20Lee", "/update/Ann%20Lee6" }, seen);
	}
}
