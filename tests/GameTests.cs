/*
 * xUnit tests drive the game through Program.Do with the same text commands the console host
 * reads, then check the active objects, the scene, the time and the printed ad and URL lines. The
 * constructor sends Console output into a StringWriter and loads the menu scene with
 * Program.Start, so each test begins on the menu and can search what was printed. Play feeds
 * command lines in order, and Find gives an active object by name, or null when it is absent or
 * hidden.
 */
using System;
using System.IO;
using System.Linq;
using System.Numerics;
using UnityEngine;
using Xunit;

public class GameTests
{
	readonly StringWriter output = new ();

	public GameTests ()
	{
		Console.SetOut (output);
		Program.Start ();
	}

	static void Play (params string[] lines)
	{
		foreach (var line in lines)
			Program.Do (line);
	}

	static GameObject Find (string name) => Engine.Active.FirstOrDefault (g => g.name == name);

	[Fact]
	public void Menu_opens_on_its_panel_with_a_banner ()
	{
		Assert.NotNull (Find ("menupanel"));
		Assert.Null (Find ("levelpanel"));
		Assert.Contains ("AdMob: SmartBanner banner defaultBanner", output.ToString ());
	}

	[Fact]
	public void A_chosen_level_loads_after_4_seconds_at_its_start ()
	{
		// At 3.9 s the load is still pending; the last 0.1 s brings the total to 4.0 s, and the
		// game scene is built.
		Play ("Levels 2", "wait 3.9");
		Assert.NotNull (Find ("loading_screen"));
		Assert.Contains ("AdMob: MediumRectangle banner defaultBanner", output.ToString ());
		Play ("wait 0.1");
		Assert.Equal (1, Engine.scene);
		Assert.NotNull (Find ("Levels2"));
		// starting_point2 lies at (30, 1, 5) with a yaw of 2, so the tractor must have been moved
		// onto the marker of the chosen level.
		Assert.Equal (Find ("starting_point2").transform.position, Find ("tractor").transform.position);
		Assert.Equal (Find ("starting_point2").transform.rotation, Find ("tractor").transform.rotation);
		Assert.Equal (Find ("tps_start2").transform.position, Find ("tps").transform.position);
		Assert.Equal (Find ("tps_start2").transform.rotation, Find ("tps").transform.rotation);
	}

	[Fact]
	public void Rate_Us_and_Privacy_Policy_open_their_pages ()
	{
		Play ("Rate_Us", "Privacy_Policy");
		// Only the start of the store link is checked.
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=", output.ToString ());
		Assert.Contains ("OpenURL https://privacy.example/privacy-policy/", output.ToString ());
	}

	[Fact]
	public void Instructions_hide_after_8_seconds ()
	{
		// The first 4 s load the game, so the timing of the instructions counts from the new
		// scene.
		Play ("Levels 0", "wait 4", "wait 7.9");
		Assert.NotNull (Find ("instructions"));
		Play ("wait 0.1");
		Assert.Null (Find ("instructions"));
	}

	[Fact]
	public void Pause_shows_an_ad_and_Resume_a_banner ()
	{
		Play ("Levels 0", "wait 4", "Pause");
		Assert.Equal (0.01f, Time.timeScale);
		// The expected text uses \n line ends, as Console.WriteLine writes them where
		// Environment.NewLine is \n.
		Assert.EndsWith ("Heyzap: interstitial\nAdMob: SmartBanner banner defaultBanner\n", output.ToString ());
		Play ("Resume");
		Assert.Equal (1, Time.timeScale);
		Assert.EndsWith ("AdMob: Banner banner defaultBanner\n", output.ToString ());
	}

	[Fact]
	public void A_Box_fails_the_level_then_Restart_and_Menu ()
	{
		// A touch tagged Player must not fail the level, and each 0.02 s wait plays one frame so
		// that queued changes take effect.
		Play ("Levels 0", "wait 4", "OnCollisionEnter Player", "wait 0.02");
		Assert.Null (Find ("failed_panel"));
		Play ("OnCollisionEnter Box", "wait 0.02");
		Assert.NotNull (Find ("failed_panel"));
		Assert.Equal (0.01f, Time.timeScale);
		Play ("Restart", "wait 0.02");
		Assert.Null (Find ("failed_panel"));
		Assert.Equal (1, Time.timeScale);
		Play ("Menu", "wait 0.02");
		Assert.Equal (0, Engine.scene);
	}

	[Fact]
	public void The_player_gets_in_and_drives ()
	{
		// Only a touch tagged Player shows the enter button; the OnCollisionExit line still sends
		// a Collision, tagged "".
		Play ("Levels 0", "wait 4", "OnCollisionStay Box");
		Assert.Null (Find ("enter_button"));
		Play ("OnCollisionStay Player");
		Assert.NotNull (Find ("enter_button"));
		Play ("OnCollisionExit");
		Assert.Null (Find ("enter_button"));
		Play ("Drive_On");
		Assert.True (Find ("tractor").GetComponent<RCC_CarControllerV3> ().enabled);
		Assert.NotNull (Find ("tractor_camera"));
	}

	[Fact]
	public void The_camera_turns_to_the_player_then_unlocks ()
	{
		Play ("Levels 3", "wait 4");
		var camera = Find ("camera").transform;
		// Rotating UnitZ gives the camera's forward direction, and it must match the unit vector
		// toward tps to within 1e-4.
		var look = Vector3.Transform (Vector3.UnitZ, camera.rotation);
		Assert.True (Vector3.Distance (Vector3.Normalize (Find ("tps").transform.position - camera.position), look) < 1e-4f);
		Assert.True (camera.GetComponent<Lock_Cam> ().enabled);
		Play ("wait 0.5");
		Assert.False (camera.GetComponent<Lock_Cam> ().enabled);
	}

	[Fact]
	public void Finishing_a_level_unlocks_the_next_and_Next_opens_the_level_panel ()
	{
		// Finishing level 1 stores 2 under Unlocking, so button level1 becomes usable and animated
		// while level2 stays locked.
		Play ("Levels 1", "wait 4", "OnCollisionEnter Finish", "Next", "wait 1");
		Assert.Equal (2, PlayerPrefs.GetInt ("Unlocking"));
		Assert.NotNull (Find ("levelpanel"));
		Assert.Null (Find ("menupanel"));
		Assert.True (Find ("level1").GetComponent<UnityEngine.UI.Button> ().interactable);
		Assert.True (Find ("level1").GetComponent<Animator> ().enabled);
		Assert.False (Find ("level2").GetComponent<UnityEngine.UI.Button> ().interactable);
	}
}
