/*
 * Drives the host through Program.Load, Command and Frame and checks the static engine state and
 * console output left behind. xUnit makes a new instance per test, so each test writes to its own
 * StringWriter, which Printed reads. PlayerPrefs and Time are not reset between tests, so tests
 * reading "level 1" set it first.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that the tests never run in parallel: the engine's state is static.
public class Jobs
{
	StringWriter output = new StringWriter ();

	public Jobs ()
	{
		Console.SetOut (output);
	}

	/// <summary>
	/// Counts lines beginning with the text, so a trailing \r does not matter.
	/// </summary>
	int Printed (string line) => output.ToString ().Split ('\n').Count (l => l.StartsWith (line));

	/// <summary>
	/// Single throws unless exactly one object has the tag.
	/// </summary>
	static GameObject One (string tag) => GameObject.FindGameObjectsWithTag (tag).Single ();

	static bool ControlsOn ()
	{
		GameObject player = GameObject.all.Single (o => o.name == "player");
		return player.GetComponent<FPSInputController> ().enabled || player.GetComponent<FPSController> ().enabled;
	}

	[Fact]
	public void LevelSelectOpensLevelOneAndEachLevelOnceThePreviousIsWon ()
	{
		PlayerPrefs.SetInt ("level 1", 0);
		Program.Load (1);
		// 230, 100 lies inside the Lock rect checked below, x 184 to 280, y 48 to 144, so while
		// "level 1" is 0 the click opens nothing.
		Program.Command ("click 230 100");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Contains ("texture Lock (184, 48, 96, 96)", GUI.drawn);
		PlayerPrefs.SetInt ("level 1", 1);
		Program.Command ("click 230 100");
		Assert.Equal (3, Application.loadedLevel);
		Program.Load (1);
		Program.Command ("click 100 100");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void HuntTurnsTheLionAboutYOnlyAndRunsAtSpeed ()
	{
		Program.Load (2);
		Transform lion = One ("lion").transform, stag = One ("stag").transform;
		stag.gameObject.GetComponent<PatrolBehavior> ().enabled = false;
		stag.position = new Vector3 (10, 4, 0);
		Program.Command ("wait 1");
		Vector3 from = lion.position;
		Program.Command ("wait 0.5");
		Vector3 step = lion.position - from, way = stag.position - lion.position;
		// 2.5 units in 25 frames is 5 units per second; step.y stays 0 though the stag is at y 4.
		Assert.Equal (2.5f, Vector3.Distance (from, lion.position), 0.01f);
		Assert.Equal (0, step.y);
		Assert.Equal (Math.Atan2 (way.x, way.z), Math.Atan2 (step.x, step.z), 0.05);
		Assert.Equal (0, lion.eulerAngles.x);
		Assert.Equal ("run", lion.animation.playing);
	}

	[Fact]
	public void PatrolWalksTheRoundFacingAheadAndStopsWhenSwitchedOff ()
	{
		Program.Load (2);
		Program.Command ("destroy lion");
		Transform stag = One ("stag").transform;
		Program.Command ("wait 4");
		// Frame 1 finds the stag on point 0 and only switches to point 1; 199 frames of 0.04 take
		// it from -5 to 2.96, facing +x, yaw 90.
		Assert.Equal (3, stag.position.x, 0.1f);
		Assert.Equal (90, stag.eulerAngles.y, 0.1f);
		Program.Command ("wait 2");
		// 51 more frames reach x = 5, one switches back, 48 return to 3.08, now facing -x, yaw
		// 270.
		Assert.Equal (3, stag.position.x, 0.2f);
		Assert.Equal (270, stag.eulerAngles.y, 0.1f);
		stag.gameObject.GetComponent<PatrolBehavior> ().enabled = false;
		Vector3 stopped = stag.position;
		Program.Command ("wait 1");
		Assert.Equal (stopped, stag.position);
	}

	[Fact]
	public void CatchKillsTheStagAndLosesTheRound ()
	{
		Program.Load (2);
		GameObject lion = One ("lion"), stag = One ("stag");
		// Runs until the catch disables lionai, at most 1000 frames, 20 s.
		for (int frame = 0; frame < 1000 && lion.GetComponent<lionai> ().enabled; frame++)
			Program.Frame ();
		Assert.False (lion.GetComponent<lionai> ().enabled);
		Assert.Equal ("bite", lion.animation.playing);
		Assert.Equal ("death", stag.animation.playing);
		Assert.False (stag.GetComponent<PatrolBehavior> ().enabled);
		Assert.Equal (stag.transform.position, GameObject.all.Single (o => o.name == "blood(Clone)").transform.position);
		Assert.Equal (1, Printed ("sound: die"));
		Program.Command ("wait 2.9");
		Assert.Single (GameObject.FindGameObjectsWithTag ("stag"));
		Program.Command ("wait 0.2");
		// The stag is removed between 2.9 and 3.1 s after the catch.
		Assert.Empty (GameObject.FindGameObjectsWithTag ("stag"));
		Assert.Equal (new[] { "box fail (320, 48, 320, 192)", "button Retry (335, 220, 150, 60)", "button Main menu (335, 300, 150, 60)" }, GUI.drawn);
		Assert.False (ControlsOn ());
		Assert.Equal (1, Printed ("ad asked for"));
		// Inside Retry, x 335 to 485, y 220 to 280: the same scene reloads.
		Program.Command ("click 400 250");
		Assert.Equal (2, Application.loadedLevel);
		Assert.Single (GameObject.FindGameObjectsWithTag ("stag"));
		Program.Command ("key Escape");
		Program.Command ("destroy stag");
		Program.Command ("click 400 330");
		Assert.False (pause.escape);
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void WinWithEveryStagThereSavesTheLevelAndOffersReplayNextAndMainMenu ()
	{
		PlayerPrefs.SetInt ("level 1", 0);
		Program.Load (2);
		Program.Command ("destroy lion");
		// After five frames without the lion, the round shows as won.
		Program.Command ("wait 0.1");
		Assert.Equal (new[] { "box win (320, 48, 320, 192)", "button Next (335, 200, 150, 60)", "button Replay (335, 270, 150, 60)", "button Main menu (335, 340, 150, 60)" }, GUI.drawn);
		Assert.Equal (1, PlayerPrefs.GetInt ("level 1"));
		Assert.False (ControlsOn ());
		Assert.Equal (1, Printed ("ad asked for"));
		// Replay spans y 270 to 330, Next 200 to 260, Main menu 340 to 400; each reload brings a
		// new lion.
		Program.Command ("click 400 300");
		Assert.Equal (2, Application.loadedLevel);
		Program.Command ("destroy lion");
		Program.Command ("click 400 230");
		Assert.Equal (3, Application.loadedLevel);
		Program.Command ("destroy lion");
		Program.Command ("click 400 370");
		Assert.Equal (0, Application.loadedLevel);
		Program.Load (2);
		Program.Command ("destroy lion");
		Program.Command ("destroy stag");
		// With no stag left the same round shows as lost.
		Program.Command ("wait 0.1");
		Assert.Equal ("box fail (320, 48, 320, 192)", GUI.drawn [0]);
	}

	[Fact]
	public void EscapePausesEverythingWithAnAdTheFirstTimeOnly ()
	{
		Program.Load (2);
		Transform lion = One ("lion").transform;
		Program.Command ("key Escape");
		Vector3 paused = lion.position;
		// wait still runs 50 frames while paused; the lion must not move.
		Program.Command ("wait 1");
		Assert.Equal (paused, lion.position);
		Assert.True (AudioListener.pause);
		Assert.Equal (new[] { "box pause (240, 96, 320, 384)", "button Resume (360, 220, 120, 60)", "button Main menu (360, 320, 120, 60)" }, GUI.drawn);
		Program.Command ("key Escape");
		Program.Command ("wait 0.1");
		Assert.NotEqual (paused, lion.position);
		Assert.False (AudioListener.pause);
		Program.Command ("key Escape");
		// Inside Resume, x 360 to 480, y 220 to 280.
		Program.Command ("click 400 250");
		Assert.False (pause.escape);
		Assert.Equal (1, Time.timeScale);
		Program.Command ("key Escape");
		Program.Command ("click 400 350");
		Assert.Equal (0, Application.loadedLevel);
		// Three pauses, one ad request.
		Assert.Equal (1, Printed ("ad asked for"));
	}
}
