// The start: lays out the menu and game scenes as the Unity editor would, then plays the game from console lines.
using System;
using System.Linq;
using System.Numerics;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	public static void Main ()
	{
		// Start must run first: it registers the scenes and plays the one frame that builds the
		// menu.
		Start ();
		for (string line; (line = Console.ReadLine ()) != null;)
			Console.WriteLine (Do (line));
	}
	public static void Start ()
	{
		// Scene index 0 is Menu and 1 is Game, and Engine runs the chosen builder when a load
		// completes.
		Engine.scenes = new Action[] { Menu, Game };
		// This only queues scene 0; the 0.02 s frame played next builds it and runs Awake and
		// Start.
		SceneManager.LoadScene (0);
		Engine.Play (.02f);
	}
	public static string Do (string line)
	{
		// The appended empty word makes w[1] exist for one-word lines, so "Pause" sends null.
		var w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries).Append ("").ToArray ();
		if (w [0] == "wait")
			Engine.Play (float.Parse (w [1]));
		else
		{
			// "OnCollisionEnter Finish" sends a Collision whose object is tagged Finish, "Levels
			// 2" sends the int 2, and any other second word sends null.
			object value = w [0].StartsWith ("OnCollision") ? new Collision { gameObject = new GameObject ("touch", w [1]) } : int.TryParse (w [1], out int n) ? n : null;
			// This copies the list first, because handlers may create objects or switch them on
			// and off while the message goes out.
			foreach (var g in Engine.Active.ToList ())
				g.SendMessage (w [0], value);
		}
		return $"scene {Engine.scene} time {Time.time:0.00} timeScale {Time.timeScale} Unlocking {PlayerPrefs.GetInt ("Unlocking")}: "
			+ string.Join (" ", Engine.Active.Select (g => g.name + (g.GetComponent<Button> ()?.interactable == true ? "*" : "")));
	}
	static GameObject Off (string name)
	{
		var g = new GameObject (name);
		g.SetActive (false);
		return g;
	}
	/// <summary>
	/// These are five hidden markers, name0 to name4; i = 2 gives position (30, height, 5) and a
	/// yaw of 2 radians.
	/// </summary>
	static GameObject[] Points (string name, int height) => Enumerable.Range (0, 5).Select (i =>
	{
		var g = Off (name + i);
		g.transform.position = new Vector3 (10 * i + 10, height, 5);
		g.transform.rotation = Quaternion.CreateFromYawPitchRoll (i, 0, 0);
		return g;
	}).ToArray ();
	static void Menu ()
	{
		var m = new GameObject ("menu").AddComponent<Menu_Manager> ();
		m.menupanel = new GameObject ("menupanel");
		// The level panel and loading screen start hidden, and each level button's Animator starts
		// disabled.
		m.levelpanel = Off ("levelpanel");
		m.loading_screen = Off ("loading_screen");
		m.levelbuttons = Enumerable.Range (0, 5).Select (i =>
		{
			var g = new GameObject ("level" + i);
			g.AddComponent<Animator> ().enabled = false;
			return g.AddComponent<Button> ();
		}).ToArray ();
	}
	static void Game ()
	{
		var g = new GameObject ("game");
		var gm = g.AddComponent<Game_Manager> ();
		gm.complete_panel = Off ("complete_panel");
		gm.failed_panel = Off ("failed_panel");
		gm.instructions = new GameObject ("instructions");
		var lm = g.AddComponent<Level_Manager> ();
		lm.Levels = Points ("Levels", 0);
		lm.starting_point = Points ("starting_point", 1);
		lm.tps_start = Points ("tps_start", 2);
		var t = lm.tractor = new GameObject ("tractor");
		// The car controller starts off, and the tractor camera is a hidden child of the tractor.
		t.AddComponent<RCC_CarControllerV3> ().enabled = false;
		t.AddComponent<TPS_Player_Drive> ().enter_button = Off ("enter_button");
		t.AddComponent<Level_Failed> ();
		t.AddComponent<Level_Complete> ();
		t.transform.children.Add (Off ("tractor_camera").transform);
		lm.tps = new GameObject ("tps", "Player");
		new GameObject ("camera").AddComponent<Lock_Cam> ().player = lm.tps.transform;
	}
}
