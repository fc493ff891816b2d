using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test for each job the scripts offer, hosted on the engine stand-in. The engine's state is static, so all tests stay in this one class.
public class Jobs {
	/// <summary>
	/// xUnit builds a new instance for every test, so this runs before each one. Two empty frames
	/// leave both Input.held and Input.last empty, so no key from the previous test reads as held,
	/// pressed or released. Time.time and frameCount are not reset.
	/// </summary>
	public Jobs () {
		GameObject.scene.Clear ();
		Time.timeScale = 1;
		GameObject.Frame ();
		GameObject.Frame ();
	}

	/// <summary>
	/// The new object joins the scene at once, but its behaviour gets Start only on the next Frame.
	/// </summary>
	static T Make<T> () where T : Component, new() { return new GameObject ().AddComponent<T> (); }
	/// <summary>
	/// The same keys are held in every frame, so GetKeyDown is true only in the first of them.
	/// </summary>
	static void Frames (int n, params KeyCode[] held) {
		for (int i = 0; i < n; i++)
			GameObject.Frame (held);
	}
	// What the physics does when something with this tag touches the target.
	static GameObject Hit (Component target, string tag = "Untagged") {
		// The other object stays in the scene at the origin. The test gets it back so it can check
		// whether the script destroyed it.
		GameObject other = new GameObject ();
		other.tag = tag;
		target.gameObject.SendMessage ("OnTriggerEnter", other.AddComponent<Collider> ());
		return other;
	}
	/// <summary>
	/// For a turn of θ about up, x is sin θ and z is cos θ. For example, the 90° turn at 429 gives
	/// x 1.
	/// </summary>
	static Vector3 Facing (Component c) { return c.transform.rotation * Vector3.forward; }
	/// <summary>
	/// xUnit rounds both values to 3 decimals before it compares them.
	/// </summary>
	static void Near (double expected, double actual) { Assert.Equal (expected, actual, 3); }

	[Fact]
	public void SceneButtonsLoadTheirScenes () {
		all a = Make<all> ();
		menu m = Make<menu> ();
		restart r = Make<restart> ();
		// Each pair is a button's method and the level index it is expected to load.
		var buttons = new (Action, int)[] { (a.startgameontime, 4), (a.continurgame, 9), (a.train2, 14), (a.tra, 13), (a.train1, 12), (a.finals, 15),
			(a.conbut, 10), (a.intro, 2), (a.continueo, 11), (a.maingame, 3), (a.mainmenu, 2), (a.skip, 8),
			(m.startgame, 6), (m.leaderboard, 7), (r.erestart, 4), (r.mainmenu, 2) };
		foreach (var (press, level) in buttons) {
			// Setting 0 first shows that the button itself restores the time scale to 1. This is
			// not checked for menu's buttons.
			Time.timeScale = 0;
			press ();
			Assert.Equal (level, Application.loadedLevel);
			if (press.Target != m)
				Assert.Equal (1, Time.timeScale);
		}
		foreach (Action exit in new Action[] { a.axit, m.exit1, r.exit }) {
			Application.isPlaying = true;
			exit ();
			Assert.False (Application.isPlaying);
		}
	}

	[Fact]
	public void DrivingMovesAlongTheFacingAndTurns () {
		movement car = Make<movement> ();
		movementcam drift = Make<movementcam> ();
		cameramove cam = Make<cameramove> ();
		// One second with W held. The test expects the car at z 10 and the drift object at z 5.
		Frames (50, KeyCode.W);
		Near (10, car.transform.position.z);
		Near (5, drift.transform.position.z);
		Frames (50, KeyCode.S);
		Near (8, car.transform.position.z);
		// Holding D and C is expected to turn the car by 22° and the camera by 40°. For example,
		// sin 22° ≈ 0.375 and sin 40° ≈ 0.643.
		Frames (50, KeyCode.D, KeyCode.C);
		Near (Math.Sin (22 * Math.PI / 180), Facing (car).x);
		Near (Math.Sin (40 * Math.PI / 180), Facing (cam).x);
		Frames (50, KeyCode.UpArrow);
		// Moving 10 along the turned facing gives x = 10·sin 22° ≈ 3.746 and z = 8 + 10·cos 22° ≈
		// 17.272.
		Near (10 * Math.Sin (22 * Math.PI / 180), car.transform.position.x);
		Near (8 + 10 * Math.Cos (22 * Math.PI / 180), car.transform.position.z);
		Frames (50, KeyCode.A, KeyCode.Z);
		Near (0, Facing (car).x);
		Near (0, Facing (cam).x);
	}

	[Fact]
	public void AnimationFollowsKeysAndFire () {
		Animator walk = Make<Animator> ();
		walk.gameObject.AddComponent<anima> ();
		// Setting idle first shows that the A key clears it.
		walk.SetBool ("idle", true);
		GameObject.Frame (KeyCode.A);
		Assert.True (walk.GetBool ("left"));
		Assert.False (walk.GetBool ("right") || walk.GetBool ("idle"));
		GameObject.Frame (KeyCode.RightArrow);
		Assert.True (walk.GetBool ("right"));
		Assert.False (walk.GetBool ("left"));
		Animator gun = Make<Animator> ();
		gun.gameObject.AddComponent<shootanimscript> ();
		GameObject.Frame (KeyCode.Mouse0);
		Assert.True (gun.GetBool ("shoot"));
		Assert.False (gun.GetBool ("idle"));
		// Mouse0 was already held in the last frame, so GetButtonDown("Fire1") is false here.
		GameObject.Frame (KeyCode.Mouse0);
		Assert.False (gun.GetBool ("shoot"));
		Assert.True (gun.GetBool ("idle"));
	}

	[Fact]
	public void ShootingSpawnsBulletsThatFly () {
		GameObject bullet = new GameObject ();
		bullet.AddComponent<bulletmove> ();
		// The template is taken out of the scene, so Frame never runs its script. Single then
		// finds only the copy that Instantiate made.
		GameObject.scene.Remove (bullet);
		playershoot gun = Make<playershoot> ();
		gun.so = bullet;
		gun.sp = new GameObject ();
		gun.sp.transform.position = new Vector3 (1, 2, 3);
		gun.sp.transform.Rotate (Vector3.up, 90);
		// Only the first of the two frames is a press, so exactly one bullet is expected.
		Frames (2, KeyCode.Mouse0);
		GameObject shot = GameObject.scene.Single (g => g.GetComponent<bulletmove> () != null);
		Near (1, Facing (shot.transform).x);
		Vector3 from = shot.transform.position;
		Near (3, from.z);
		Frames (50);
		// One second of flight is expected to add 70 along the spawn point's facing +x.
		Near (from.x + 70, shot.transform.position.x);
		shot.GetComponent<bulletmove> ().timein = 901;
		GameObject.Frame ();
		Assert.DoesNotContain (shot, GameObject.scene);

		bulletspeed fast = Make<bulletspeed> ();
		GameObject ammo = new GameObject ();
		ammo.tag = "ammo";
		GameObject.scene.Remove (ammo);
		pointman man = Make<pointman> ();
		man.so = ammo;
		man.sp = gun.sp;
		Frames (20);
		// The object starts unrotated, so 20 frames of 0.02 s at 100 units/s give z 40.
		Near (100 * 20 * Time.frameTime, fast.transform.position.z);
		// Instantiate copies the tag, and the template is out of the scene, so only the copies are
		// counted.
		Assert.Equal (2, GameObject.scene.Count (g => g.CompareTag ("ammo")));
		fast.timein = 101;
		GameObject.Frame ();
		Assert.DoesNotContain (fast.gameObject, GameObject.scene);
	}

	[Fact]
	public void TurretEasesTowardANearPlayerOnly () {
		rota turret = Make<rota> ();
		turret.player = new GameObject ().transform;
		// At x 300 the turret is expected not to turn. At x 100 it is expected to turn part way in
		// one frame, and to face +x after 100 frames.
		turret.player.position = new Vector3 (300, 0, 0);
		GameObject.Frame ();
		Near (0, Facing (turret).x);
		turret.player.position = new Vector3 (100, 0, 0);
		GameObject.Frame ();
		Assert.InRange (Facing (turret).x, 0.05f, 0.5f);
		Frames (100);
		Near (1, Facing (turret).x);
	}

	[Fact]
	public void EnemySwapsForWreckOnSecondHit () {
		damage enemy = Make<damage> ();
		enemy.ak = new GameObject ();
		enemy.explose = new GameObject ();
		enemy.gg = Program.Hidden ();
		Hit (enemy);
		Assert.True (enemy.ak.activeSelf);
		Assert.False (enemy.gg.activeSelf);
		Hit (enemy);
		Assert.False (enemy.ak.activeSelf || enemy.explose.activeSelf);
		Assert.True (enemy.gg.activeSelf);
	}

	[Fact]
	public void BoatLevelScoresCoinsAndCompletes () {
		scorere s = Program.BoatLevel ();
		// At 10 units/s the player reaches the coins at z 5 and z 10 within these 50 frames, and
		// the boat at z 15 after 25 more.
		Program.Drive (s, 50);
		Assert.Equal ("Your Score: 6", s.t.text);
		Program.Drive (s, 25);
		Assert.Equal (0, Time.timeScale);
		// The expected score adds 54 to the value of st and is formatted with no decimals.
		Assert.Equal ("LEVEL COMPLETED\nScore:" + ((double)(s.st + 54)).ToString ("0"), s.board.text);
		Assert.True (s.conbut.activeSelf && s.inputf.activeSelf);
	}

	[Fact]
	public void BoatLevelPausesFallsAndSinks () {
		scorere s = Program.BoatLevel ();
		// A scene may give scorere a player apart from its own object, so it still runs while the player is off.
		s.player = new GameObject ();
		GameObject.Frame (KeyCode.Escape);
		// The value is kept so that 50 frames can show it does not change while paused.
		float left = s.st;
		Frames (50);
		Assert.Equal (left, s.st);
		Assert.Equal ("PAUSE", s.board.text);
		Assert.True (s.continuegame.activeSelf && s.butt.activeSelf);
		Assert.False (s.player.activeSelf);
		s.continuebuttmore ();
		Assert.Equal ("", s.board.text);
		Assert.False (s.continuegame.activeSelf || s.butt.activeSelf);
		Assert.True (s.player.activeSelf);
		s.scoremain = 3;
		// A fall is expected to reset scoremain to 0 and to show butt1.
		Hit (s, "fall");
		Assert.Equal (0, s.scoremain);
		Assert.True (s.butt1.activeSelf);
		Assert.False (s.player.activeSelf);
		s.continuebuttmore ();
		// After one second, 3.2 − 1 = 2.2 is expected to show as 2. The 150 frames after that pass
		// the 2.2 s that are left.
		s.st = 3.2f;
		Frames (50);
		Assert.Equal ("Time left :2", s.a.text);
		Assert.True (s.boat.activeSelf);
		Frames (150);
		Assert.False (s.boat.activeSelf);
		Assert.True (s.butt2.activeSelf);
		Assert.StartsWith ("Oh!You were too late", s.board.text);
	}

	[Fact]
	public void ReturnSendsNameAndScoreToTheServer () {
		// Port 0 lets the system pick a free port. The listener is stopped so that HttpListener
		// can take the port.
		TcpListener probe = new TcpListener (IPAddress.Loopback, 0);
		probe.Start ();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop ();
		using HttpListener server = new HttpListener ();
		server.Prefixes.Add ("http://127.0.0.1:" + port + "/");
		server.Start ();
		List<string> seen = new List<string> ();
		// Exactly two requests are answered. Each URL is recorded before its response is closed.
		// WWW blocks until the response arrives, so the list is filled by the time Frame returns.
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
		// Return is held for one frame and then released. The name is sent escaped, with the score
		// 6 from the two coins after it.
		GameObject.Frame (KeyCode.Return);
		GameObject.Frame ();
		Assert.Equal (new[] { "/add/Ann%20Lee", "/update/Ann%20Lee6" }, seen);
	}

	static health HealthLevel () {
		health h = Make<health> ();
		h.greenometergameobject = Make<Image> ().gameObject;
		h.healthbar = Make<Image> ().gameObject;
		h.kaka = Program.Hidden ();
		h.cam = Program.Hidden ();
		h.b1 = Program.Hidden ();
		h.b2 = Program.Hidden ();
		h.b3 = Program.Hidden ();
		h.deathr = Make<Text> ();
		h.player = new GameObject ();
		h.boat = new GameObject ();
		// One frame lets Start run before the first hit.
		GameObject.Frame ();
		return h;
	}

	[Fact]
	public void HealthPickupsFillTheMeterToComplete () {
		health h = HealthLevel ();
		Image meter = h.greenometergameobject.GetComponent<Image> ();
		GameObject pickup = Hit (h, "green");
		Hit (h);
		// After one green hit and one untagged hit, the meter is expected at 1/32 and healthp at
		// two thirty-seconds below 3.
		Assert.Equal (0.03125f, meter.fillAmount);
		Assert.Equal (3 - 2 * 0.03125f, h.healthp);
		Assert.DoesNotContain (pickup, GameObject.scene);
		// The 31 more green hits bring the meter to 32/32. Image clamps fillAmount at 1.
		for (int i = 1; i < 32; i++)
			Hit (h, "green");
		GameObject.Frame ();
		Assert.True (h.kaka.activeSelf);
		Assert.StartsWith ("Level Completed", h.deathr.text);
	}

	[Fact]
	public void HealthPausesResumesAndAnEmptyBarKills () {
		health h = HealthLevel ();
		GameObject.Frame (KeyCode.Escape);
		GameObject.Frame ();
		Assert.Equal (0, Time.timeScale);
		Assert.True (h.b1.activeSelf && h.b2.activeSelf);
		GameObject.Frame (KeyCode.P);
		GameObject.Frame ();
		Assert.Equal (1, Time.timeScale);
		Assert.False (h.b1.activeSelf || h.b3.activeSelf);
		// One thirty-second is expected to be emptied by a single untagged hit.
		h.healthp = 0.03125f;
		Hit (h);
		Frames (2);
		Assert.DoesNotContain (h.player, GameObject.scene);
		Assert.DoesNotContain (h.boat, GameObject.scene);
		Assert.True (h.cam.activeSelf && h.b1.activeSelf && h.b3.activeSelf);
		Assert.StartsWith ("Oh!! Try to dodge", h.deathr.text);
	}

	[Fact]
	public void HitCounterCountsShipsOnly () {
		score counter = Make<score> ();
		counter.countt = Make<Text> ();
		GameObject.Frame ();
		Assert.Equal ("HITS :0", counter.countt.text);
		Hit (counter, "ship");
		Hit (counter, "rock");
		GameObject.Frame ();
		Assert.Equal ("HITS :1", counter.countt.text);
	}

	[Fact]
	public void CaptureZoneFillsTheBarAndScores () {
		pointer zone = Make<pointer> ();
		Image fill = Make<Image> ();
		fill.fillAmount = 0;
		bar b = fill.gameObject.AddComponent<bar> ();
		b.g = zone.gameObject;
		zone.ga = b.gameObject;
		b.game = Program.Hidden ();
		GameObject.Frame ();
		// Six hundred frames outside the zone are expected to leave the bar empty.
		Frames (600);
		// No argument is given, so OnTriggerEnter receives null if it takes a parameter.
		zone.gameObject.SendMessage ("OnTriggerEnter");
		GameObject.Frame ();
		Assert.True (b.game.activeSelf);
		// One frame inside the zone is expected to fill 0.002, so 500 frames give 500 × 0.002 = 1.
		Near (0.002, fill.fillAmount);
		zone.gameObject.SendMessage ("OnTriggerExit");
		GameObject.Frame ();
		Assert.False (b.game.activeSelf);
		zone.gameObject.SendMessage ("OnTriggerEnter");
		// Counting from re-entry, the score is expected only on the 500th frame. Then the bar is
		// emptied, and the zone is turned off on the frame after.
		Frames (499);
		Assert.Equal (0, b.score);
		GameObject.Frame ();
		Assert.Equal (1, b.score);
		Assert.False (b.game.activeSelf);
		Assert.Equal (0, fill.fillAmount);
		GameObject.Frame ();
		Assert.False (zone.gameObject.activeSelf);
	}

	[Fact]
	public void SceneTriggersLoadAndFreeze () {
		Hit (Make<deathme> ());
		Assert.Equal (12, Application.loadedLevel);
		Hit (Make<deathme2> ());
		Assert.Equal (13, Application.loadedLevel);
		green exit = Make<green> ();
		Time.timeScale = 0;
		GameObject.Frame ();
		Assert.Equal (1, Time.timeScale);
		Hit (exit, "rock");
		Assert.Equal (13, Application.loadedLevel);
		Hit (exit, "sensor");
		Assert.Equal (0, Application.loadedLevel);
		train1 done = Make<train1> ();
		done.t = Make<Text> ();
		done.b = Program.Hidden ();
		Hit (done);
		Assert.Equal (done.a, done.t.text);
		Assert.True (done.b.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void TimersWaitForGameTime () {
		timereete alarm = Make<timereete> ();
		alarm.a = 1;
		alarm.ala = Program.Hidden ();
		timescript next = Make<timescript> ();
		next.a = 1;
		next.level = 5;
		Frames (50);
		// At time scale 0, deltaTime is 0, so these frames add no game time. The test expects both
		// timers to fire only once time runs again.
		Time.timeScale = 0;
		Frames (10);
		Assert.False (alarm.ala.activeSelf);
		Assert.NotEqual (5, Application.loadedLevel);
		Time.timeScale = 1;
		Frames (2);
		Assert.True (alarm.ala.activeSelf);
		Assert.Equal (5, Application.loadedLevel);
	}

	[Fact]
	public void VisibilitySwapsWhileAKeyIsHeld () {
		invis1 v = Make<invis1> ();
		v.a = Program.Hidden ();
		v.b = Program.Hidden ();
		v.c = new GameObject ();
		v.d = new GameObject ();
		// Each key held for one frame is expected to show a and b and hide c and d. A frame with
		// no key held reverses this.
		foreach (KeyCode key in new[] { KeyCode.UpArrow, KeyCode.W, KeyCode.DownArrow, KeyCode.S }) {
			GameObject.Frame (key);
			Assert.True (v.a.activeSelf && v.b.activeSelf);
			Assert.False (v.c.activeSelf || v.d.activeSelf);
			GameObject.Frame ();
			Assert.False (v.a.activeSelf || v.b.activeSelf);
			Assert.True (v.c.activeSelf && v.d.activeSelf);
		}
		GameObject.Frame (KeyCode.W);
		destruct d = Make<destruct> ();
		d.a = v.a;
		d.b = v.b;
		d.dest ();
		Assert.False (v.a.activeSelf || v.b.activeSelf);
	}

	[Fact]
	public void MoviesPlayWhereTheyShow () {
		RawImage screen = Make<RawImage> ();
		guiv g = screen.gameObject.AddComponent<guiv> ();
		g.m = new MovieTexture ();
		Renderer r = Make<Renderer> ();
		r.material.mainTexture = new MovieTexture ();
		r.gameObject.AddComponent<video> ();
		GameObject.Frame ();
		Assert.Same (g.m, screen.texture);
		Assert.True (g.m.isPlaying);
		Assert.True (((MovieTexture)r.material.mainTexture).isPlaying);
	}

	[Fact]
	public void FishClickKicksAndPlaysTheSecondSound () {
		Rigidbody fish = Make<Rigidbody> ();
		AudioSource first = fish.gameObject.AddComponent<AudioSource> ();
		AudioSource second = fish.gameObject.AddComponent<AudioSource> ();
		fish.gameObject.AddComponent<iwasiRigid> ();
		// The stub's AddForce divides by a mass of 1, so the expected velocity is the impulse
		// itself. GetComponents returns the sources in the order they were added, so second is the
		// later one.
		fish.gameObject.SendMessage ("OnMouseDown");
		Near (5, fish.velocity.y);
		Near (2, fish.velocity.z);
		Assert.False (first.isPlaying);
		Assert.True (second.isPlaying);
	}
}
