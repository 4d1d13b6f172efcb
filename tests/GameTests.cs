/*
 * Drives the game through Program.Command exactly as typed lines would, then reads Engine's
 * objects, PlayerPrefs and the captured output to check scenes, buttons, timers and the advert
 * script's counters. xUnit makes a new instance per test, so the constructor gives each test its
 * own captured output, empty prefs and a freshly loaded menu. Parallel runs are turned off because
 * Engine, PlayerPrefs, Application and Console are static and shared by every test. Counts in the
 * asserts rest on the fixed 0.02 s frame, 50 frames per second of wait.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test plays a fresh game through the example's commands, MenuScene first.
public class GameTests {

	readonly StringWriter output = new StringWriter ();

	public GameTests () {
		Console.SetOut (output);
		// Error output is dropped, which hides SendMessage warnings and exceptions caught by
		// Engine.Call.
		Console.SetError (TextWriter.Null);
		// Prefs are static and outlive a test, so each test starts without progress or licence
		// consent.
		PlayerPrefs.DeleteAll ();
		// Start also sets isPlaying again after a test that quit.
		Program.Start ();
	}

	static void Run (params string[] lines) { foreach (var line in lines) Program.Command (line); }
	/// <summary>
	/// Finds hidden objects too, and throws when the name is absent.
	/// </summary>
	static GameObject O (string name) => Engine.objects.First (g => g.name == name);
	static T C<T> (string name) => O (name).GetComponent<T> ();
	/// <summary>
	/// The level scene loads at the end of the Button1 click's frame and runs its first frame
	/// within that same command.
	/// </summary>
	static void Level1 () => Run ("click ACCEPTButton", "click PlayButton", "click Button1");
	/// <summary>
	/// Checks the object's own flag, not activeInHierarchy.
	/// </summary>
	static void Hidden (params string[] names) { foreach (var n in names) Assert.False (O (n).active, n); }

	[Fact]
	public void Accepting_the_licence_opens_the_menu_for_good () {
		Assert.False (C<Button> ("PlayButton").interactable);
		Assert.False (O ("PlayImage").active);
		Assert.True (O ("tabulka").active);
		Run ("click ACCEPTButton");
		Assert.Equal (1, PlayerPrefs.GetInt ("precteno"));
		Hidden ("tabulka", "eulaButton", "policyButton", "ACCEPTButton");
		Assert.True (C<Button> ("PlayButton").interactable);
		// A trip into level 1 and back rebuilds the menu from scratch, so the asserts below show
		// the consent coming back from PlayerPrefs.
		Run ("click PlayButton", "click Button1", "click loadlevButton");
		Assert.Equal ("MenuScene", Application.loadedLevelName);
		Assert.Equal (1, C<licensemanager> ("Main Camera").precteno);
		Assert.True (C<Button> ("PlayButton").interactable);
		Hidden ("tabulka");
	}

	[Fact]
	public void Licence_and_privacy_buttons_open_their_pages () {
		Run ("click eulaButton", "click policyButton");
		Assert.Contains ("OpenURL http://game-legal.example/2018/03/terms-of-service-end-user-license.html", output.ToString ());
		Assert.Contains ("OpenURL http://game-legal.example/2018/03/privacy-policy.html", output.ToString ());
	}

	[Fact]
	public void Levels_unlock_one_by_one_in_LoadLevel_order () {
		var scenes = new[] { "scenaKopce1", "scenaKopce2", "scenaKopce3", "scenaPoust1", "scenaPoust2", "scenaPoust3", "scenaHory1", "scenaHory2", "scenaHory3" };
		Run ("click ACCEPTButton");
		for (int i = 1; i <= 9; i++) {
			Run ("click PlayButton");
			if (i < 9) {
				Assert.False (C<Button> ("Button" + (i + 1)).interactable);
				// Before Button i is clicked, Button i + 1 is still locked and zamek i is shown.
				// Touching Cil with Kolo then saves the level and returns to the menu.
				Assert.True (O ("zamek" + i).active);
			}
			Run ("click Button" + i);
			Assert.Equal (scenes[i - 1], Application.loadedLevelName);
			Run ("enter Cil Kolo");
		}
		Assert.Equal (0, PlayerPrefs.GetInt ("done9"));
	}

	[Fact]
	public void Quit_ends_the_program () {
		Console.SetIn (new StringReader ("click ACCEPTButton\nclick QuitButton\nclick PlayButton\n"));
		// After QuitButton, isPlaying is false, so the loop stops and the third line, which would
		// show Levels, is never run.
		Program.Main ();
		Assert.False (Application.isPlaying);
		Hidden ("Levels");
	}

	[Fact]
	public void Reset_deletes_progress_and_shuts_the_gate_on_the_next_menu () {
		// The click shows DelPref, whose behaviour starts within that command's frame, so done1 is
		// already cleared on the next line.
		Run ("click ACCEPTButton", "click PlayButton", "click Button1", "enter Cil Kolo", "click ResetButton");
		Assert.Equal (0, PlayerPrefs.GetInt ("done1"));
		Run ("click PlayButton", "click Button1", "click loadlevButton");
		Assert.False (C<Button> ("PlayButton").interactable);
		Assert.True (O ("tabulka").active);
		Assert.False (C<Button> ("Button2").interactable);
	}

	[Fact]
	public void Gas_and_reverse_drive_the_motor () {
		Level1 ();
		var car = C<carcontrol> ("Auto");
		var joint = C<WheelJoint2D> ("Naprava");
		Run ("down PlynButton", "wait 1");
		Assert.True (joint.useMotor);
		// -612 is 51 frames (the press's own frame plus 50 of wait 1) at -12 each. Another 100
		// frames would reach -1812, so the range below checks a cap at -1200 with at most one step
		// past it.
		Assert.Equal (-612f, car.speed, 0.01f);
		Assert.Equal (car.speed, joint.motor.motorSpeed);
		Assert.Equal (car.speed / car.maxspeed + 1, C<AudioSource> ("Auto").pitch, 0.001f);
		Run ("wait 2");
		Assert.InRange (car.speed, -1212.01f, -1200f);
		Run ("up PlynButton");
		Assert.False (joint.useMotor);
		Assert.True (car.speed > -1200f);
		Run ("down ZpateckaButton");
		float speed = car.speed;
		Run ("wait 0.1");
		Assert.True (joint.useMotor);
		// wait 0.1 is 5 frames, so the expected rise of 30 is 6 per frame, held at 206.
		Assert.Equal (Math.Min (speed + 30, 206f), car.speed, 0.01f);
		Run ("up ZpateckaButton");
		Assert.False (joint.useMotor);
	}

	[Fact]
	public void Clock_counts_down_and_the_time_out_ends_the_level () {
		Level1 ();
		var ad = C<Reklama> ("ReklamaObject");
		Run ("wait 5");
		Assert.Equal ("14", C<Text> ("meric").text);
		Run ("wait 15");
		Assert.False (C<Time1> ("Main Camera").enabled);
		Assert.True (O ("FAIL").active);
		Hidden ("PlynButton", "ZpateckaButton", "text", "loadlevButton", "Cvlajka", "FalesnyObjekt");
		// ReklamaObject is active, so end() takes the znicbanner branch: no start banner and no
		// banner count, and one interstitial because Falesny is wired.
		Assert.Equal ((1, 1, false, 0), (ad.zniceni, ad.interstitialy, ad.bannerNaStartu, ad.bannery));
		Assert.False (C<Button> ("Falesny").interactable);
		Assert.False (C<Image> ("imagescript").enabled);
		Assert.True (C<Button> ("loadlev").interactable);
		Assert.True (O ("loadlev2").active);
	}

	[Fact]
	public void Checkpoint_refills_the_clock_up_to_20 () {
		Level1 ();
		// Five seconds lower the clock first, so an exact 20 shows a refill.
		Run ("wait 5", "enter Checkpoint Kolo");
		Assert.Equal (20f, C<Time1> ("Main Camera").cas);
		Hidden ("Checkpoint");
	}

	[Fact]
	public void Goal_saves_the_level_and_unlocks_the_next () {
		Level1 ();
		Run ("enter Cil Kolo");
		Assert.Equal (1, PlayerPrefs.GetInt ("done1"));
		Assert.Equal ("MenuScene", Application.loadedLevelName);
		Run ("click PlayButton");
		Assert.True (C<Button> ("Button2").interactable);
		Hidden ("zamek1");
	}

	[Fact]
	public void Head_on_the_ground_ends_the_level () {
		Level1 ();
		var ad = C<Reklama> ("ReklamaObject");
		// cil_s at -0.5 falls inside Zem's box (y -2 to 0). The wheel joints and kour change
		// within this command's frame.
		Run ("move cil_s 0 -0.5");
		Assert.All (O ("Auto").transform.GetComponents<WheelJoint2D> (), w => Assert.False (w.enabled));
		Assert.True (O ("kour").active);
		Run ("wait 1.9");
		// FAIL stays hidden on this ending, unlike on a time-out. The advert calls come later:
		// znic after the 2.5 s wait, and the interstitial only after one more second.
		Hidden ("PlynButton", "ZpateckaButton", "text", "FAIL", "loadlevButton", "Cvlajka");
		Assert.False (C<Time1> ("Main Camera").enabled);
		Assert.False (C<hlavarotace> ("Hlava").enabled);
		Assert.Equal (0, ad.zniceni);
		Run ("wait 2.5");
		Assert.Equal (1, ad.zniceni);
		Assert.False (ad.bannerNaStartu);
		// No banner is raised because ReklamaObject is still found.
		Assert.Equal (0, ad.bannery);
		Assert.False (C<Button> ("Falesny").interactable);
		Hidden ("FalesnyObjekt");
		Assert.True (C<Button> ("loadlev").interactable);
		Assert.True (O ("loadlev2").active);
		Run ("wait 1");
		Assert.Equal ((1, 1), (ad.zniceni, ad.interstitialy));
	}

	[Fact]
	public void Head_hitting_the_ground_plays_the_crash_once () {
		Level1 ();
		Run ("enter Hlava Zem");
		Assert.Equal (1, C<AudioSource> ("Hlava").oneShots);
		Assert.True (O ("sound").active);
		// sound must be hidden again within the 12 frames of wait 0.25.
		Run ("wait 0.25");
		Hidden ("sound");
	}

	[Fact]
	public void Mud_sprays_only_with_gas_on_the_ground () {
		Level1 ();
		Hidden ("blato");
		Run ("down PlynButton");
		Assert.True (O ("blato").active);
		// cil at y 3 is outside Zem's box, so the gas no longer sprays mud. Back at -0.5,
		// releasing the gas hides it as well.
		Run ("move cil 0 3");
		Hidden ("blato");
		Run ("move cil 0 -0.5", "up PlynButton");
		Hidden ("blato");
	}

	[Fact]
	public void Centre_of_mass_follows_the_ground () {
		Level1 ();
		Vector2 ground = O ("teziste").transform.localPosition, air = O ("teziste2").transform.localPosition;
		Assert.Equal (ground, C<Rigidbody2D> ("Auto").centerOfMass);
		Assert.Equal (ground, C<Rigidbody2D> ("Kolo").centerOfMass);
		// Both cil and Kolo leave the ground: Kolo at y 5 spans 4.5 to 5.5, above Zem's top at 0.
		Run ("move cil 0 3", "move Kolo 0 5");
		Assert.Equal (air, C<Rigidbody2D> ("Auto").centerOfMass);
		Assert.Equal (air, C<Rigidbody2D> ("Kolo").centerOfMass);
	}

	[Fact]
	public void Camera_zooms_out_with_gas_within_10_to_14 () {
		Level1 ();
		var cam = C<Camera> ("Main Camera");
		Run ("down PlynButton", "wait 1");
		float size = cam.orthographicSize;
		Assert.True (size > 11);
		Run ("wait 5");
		// The bounds allow about 0.036 above 14 and 0.01 below 10.
		Assert.InRange (cam.orthographicSize, 14f, 14f + 25 * 0.02f / 14);
		Run ("up PlynButton", "wait 10");
		Assert.InRange (cam.orthographicSize, 10f - 5 * 0.02f / 10, 10f);
	}

	[Fact]
	public void Head_hinge_is_limited_and_free () {
		Level1 ();
		var hinge = C<HingeJoint2D> ("Hlava");
		Assert.Equal ((-70f, 70f, false), (hinge.limits.min, hinge.limits.max, hinge.useMotor));
	}

	[Fact]
	public void Wreck_is_loose_and_bouncy () {
		Level1 ();
		Assert.All (O ("Vrak").transform.GetComponents<WheelJoint2D> (), w => Assert.False (w.enabled));
		Assert.Equal (1f, C<allcompo> ("Vrak").Pneumaterial.bounciness);
	}

	[Fact]
	public void Spinner_turns_every_frame () {
		Level1 ();
		float z = O ("Kolecko").transform.eulerAngles.z;
		Run ("wait 1");
		// 50 frames add 250 degrees, 5 per frame, and the % 360 matches Transform.Rotate's wrap.
		Assert.Equal ((z + 250) % 360, O ("Kolecko").transform.eulerAngles.z, 0.01f);
	}

	[Fact]
	public void Level_buttons_go_back_to_the_menu () {
		Level1 ();
		var ad = C<Reklama> ("ReklamaObject");
		Run ("click loadlevButton");
		Assert.Equal (1, ad.zniceni);
		Assert.Equal ("MenuScene", Application.loadedLevelName);
		Run ("click PlayButton", "click Button1", "click loadlev");
		Assert.Equal ("scenaKopce1", Application.loadedLevelName);
		// loadlev starts locked, so the click above is refused and level 1 stays. After a crash
		// and 4.4 s (220 frames) it is unlocked and returns to the menu.
		Run ("move cil_s 0 -0.5", "wait 4.4", "click loadlev");
		Assert.Equal ("MenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void Advert_button_asks_for_a_banner_and_holds_the_level () {
		Level1 ();
		Run ("click ReklamaButton");
		Assert.Equal (1, C<Reklama> ("ReklamaObject").bannery);
		Assert.True (O ("ReklamaLoading").active);
		Hidden ("PlynButton", "ZpateckaButton", "text");
		Assert.False (C<Time1> ("Main Camera").enabled);
		Assert.True (C<AudioSource> ("Hudba").mute);
		Assert.True (C<AudioSource> ("Auto").mute);
	}

	[Fact]
	public void Locked_buttons_do_nothing () {
		Run ("click PlayButton");
		Hidden ("Levels");
		Assert.Contains ("PlayButton is not interactable", output.ToString ());
		// Button2 is visible once Levels is shown but still locked, so the click is refused.
		Run ("click ACCEPTButton", "click PlayButton", "click Button2");
		Assert.Equal ("MenuScene", Application.loadedLevelName);
		Assert.True (O ("zamek1").active);
	}

	[Fact]
	public void Triggers_from_other_tags_are_ignored () {
		Level1 ();
		// Zem is tagged zem and Kolo auto. These three contacts pair each trigger with the tag it
		// does not react to.
		Run ("enter Checkpoint Zem", "enter Cil Zem", "enter Hlava Kolo");
		Assert.True (O ("Checkpoint").active);
		Assert.True (C<Time1> ("Main Camera").cas < 20);
		Assert.Equal ("scenaKopce1", Application.loadedLevelName);
		Assert.Equal (0, PlayerPrefs.GetInt ("done1"));
		Assert.Equal (0, C<AudioSource> ("Hlava").oneShots);
	}

	[Fact]
	public void Endings_without_ReklamaObject_put_the_banner_up () {
		Level1 ();
		var ad = C<Reklama> ("ReklamaObject");
		// Wire has already filled the fields, so only GameObject.Find stops seeing ReklamaObject,
		// and end() raises a banner: the start banner is set and the count goes to one.
		O ("ReklamaObject").name = "Reklama";
		Run ("wait 20");
		Assert.True (ad.bannerNaStartu);
		Assert.Equal (1, ad.bannery);
		Run ("move cil_s 0 -0.5", "wait 4.4");
		// The crash ending raises at least one more banner.
		Assert.True (ad.bannery > 1);
	}
}
