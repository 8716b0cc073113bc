// The start: does the engine's part for the game's scripts. It builds the scenes, runs frames and passes on the keys and clicks typed on standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
	/// <summary>
	/// Scripts whose Start has run in this scene.
	/// </summary>
	static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
	/// <summary>
	/// Close pairs from the last frame; a pair that stays within 1.5 units gets OnCollisionEnter
	/// once, not every frame.
	/// </summary>
	static HashSet<(GameObject, GameObject)> contacts = new HashSet<(GameObject, GameObject)> ();

	public static void Main ()
	{
		// Runs one frame so Start and OnGUI have run before the first print.
		Load (1);
		Frame ();
		Print ();
		for (string line; (line = Console.ReadLine ()) != null;)
			try {
				Command (line);
			} catch (Exception e) {
				// Invoke wraps a script's exception in TargetInvocationException, so the inner
				// message is printed; reading then goes on.
				Console.WriteLine ((e.InnerException ?? e).Message);
			}
	}

	/// <summary>
	/// A missing or malformed argument throws, which Main reports; an empty line gives null and the
	/// usage text.
	/// </summary>
	public static void Command (string line)
	{
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		switch (word.FirstOrDefault ()) {
		case "click":
			GUI.click = (float.Parse (word [1]), float.Parse (word [2]));
			Frame ();
			break;
		case "key":
			Input.keyDown = Enum.Parse<KeyCode> (word [1]);
			Frame ();
			break;
		case "wait":
			// Counts frames of Time.step, not deltaTime, so frames run even while timeScale is 0:
			// wait 0.5 is 25 frames.
			for (int i = (int)Math.Round (float.Parse (word [1]) / Time.step); i > 0; i--)
				Frame ();
			break;
		case "load":
			Load (int.Parse (word [1]));
			break;
		case "destroy":
			// Removes at once, without Destroy's delay.
			GameObject.all.RemoveAll (o => o.tag == word [1]);
			break;
		default:
			Console.WriteLine ("commands: click X Y, key Escape, wait S, load N, destroy TAG");
			return;
		}
		Print ();
	}

	// Scene 0 is the main menu, 1 the level select, 2 to 10 the levels "level 1" to "level 9".
	public static void Load (int level)
	{
		if (level < 0 || level > 10) {
			Console.WriteLine ("no scene " + level);
			return;
		}
		// Pending Destroys and old contacts are dropped with the objects; Time and PlayerPrefs
		// carry over.
		GameObject.all.Clear ();
		Object.dying.Clear ();
		started.Clear ();
		contacts.Clear ();
		GUI.drawn.Clear ();
		Application.loadedLevel = level;
		Application.loadedLevelName = level == 0 ? "menu" : level == 1 ? "levels" : "level " + (level - 1);
		if (level == 1) {
			levels select = new GameObject ("levels").AddComponent<levels> ();
			select.mySkin = Skin (Enumerable.Range (1, 9).Select (n => "level " + n).Append ("more").ToArray ());
			select.bg = new Texture { name = "background" };
			select.Lock = new Texture { name = "Lock" };
		} else if (level > 1) {
			GameObject player = new GameObject ("player");
			GameObject deer = Body ("stag", -5, 0);
			deer.AddComponent<AudioSource> ();
			stag prey = deer.AddComponent<stag> ();
			prey.pb = deer.AddComponent<PatrolBehavior> ();
			// The stag starts on its first point and patrols between x = -5 and x = 5.
			prey.pb.points = new[] { Place ("point", -5, 0), Place ("point", 5, 0) };
			prey.blood = new GameObject ("blood");
			prey.diesound = new AudioClip { name = "die" };
			GameObject cat = Body ("lion", 0, 20);
			lionai ai = cat.AddComponent<lionai> ();
			ai.moveAnim = new AnimationClip { name = "run" };
			ai.lion = cat.transform;
			ai.stag = deer.transform;
			cat.AddComponent<lion> ().lai = ai;
			GameObject game = new GameObject ("game");
			gameplay rules = game.AddComponent<gameplay> ();
			rules.deercount = 1;
			rules.fps = player.AddComponent<FPSInputController> ();
			rules.fps2 = player.AddComponent<FPSController> ();
			rules.gameoverpic = new Texture { name = "fail" };
			rules.gamesucpic = new Texture { name = "win" };
			rules.myskin = Skin ("Next", "Replay", "Main menu", "Retry", "Main menu", "", "", "");
			game.AddComponent<pause> ().myskin = Skin ("Resume", "Main menu", "", "pause");
		}
	}

	static GUISkin Skin (params string[] names) => new GUISkin { customStyles = names.Select (n => new GUIStyle { name = n }).ToArray () };

	static Transform Place (string name, float x, float z)
	{
		Transform place = new GameObject (name).transform;
		place.position = new Vector3 (x, 0, z);
		return place;
	}

	/// <summary>
	/// The Rigidbody puts it in the contact check; the Animation gives Print a clip name.
	/// </summary>
	static GameObject Body (string tag, float x, float z)
	{
		GameObject body = Place (tag, x, z).gameObject;
		body.tag = tag;
		body.AddComponent<Rigidbody> ();
		body.AddComponent<Animation> ();
		return body;
	}

	// One frame of Time.step: Start, Update, contacts within 1.5 units, OnGUI with this frame's click, due Destroys, the level asked for.
	public static void Frame ()
	{
		// With timeScale 0 time stands still, so Destroys do not fall due.
		Time.time += Time.deltaTime;
		// Scripts added during this frame get no call until the next.
		List<MonoBehaviour> scripts = GameObject.all.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
		// started.Add is true once per script, and only enabled scripts reach it, so a disabled
		// script's Start waits until it is enabled.
		foreach (MonoBehaviour script in scripts.Where (s => s.enabled && started.Add (s)).ToList ())
			Call (script, "Start");
		// The filter is lazy: a script disabled by an earlier Update this frame gets no Update.
		foreach (MonoBehaviour script in scripts.Where (s => s.enabled))
			Call (script, "Update");
		List<GameObject> bodies = GameObject.all.Where (o => o.GetComponent<Rigidbody> () != null).ToList ();
		HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)> ();
		// Both orders are checked, so each body hears of the other; touching.Add comes before the
		// contacts test so a pair still close stays recorded.
		foreach (GameObject a in bodies)
			foreach (GameObject b in bodies)
				if (a != b && Vector3.Distance (a.transform.position, b.transform.position) < 1.5f && touching.Add ((a, b)) && !contacts.Contains ((a, b)))
					foreach (MonoBehaviour script in a.components.OfType<MonoBehaviour> ())
						Call (script, "OnCollisionEnter", new Collision { gameObject = b });
		contacts = touching;
		// Emptied right before OnGUI so drawn holds only this frame's drawing.
		GUI.drawn.Clear ();
		foreach (MonoBehaviour script in scripts.Where (s => s.enabled))
			Call (script, "OnGUI");
		// A click or key lasts one frame.
		GUI.click = null;
		Input.keyDown = null;
		foreach (var due in Object.dying.Where (d => d.at <= Time.time).ToList ()) {
			Object.dying.Remove (due);
			GameObject.all.Remove (due.obj);
		}
		// LoadLevel only records the index, so the rest of the frame ran on the old scene.
		if (Application.levelToLoad is int level) {
			Application.levelToLoad = null;
			Load (level);
		}
	}

	/// <summary>
	/// Any instance method of that name, public or not; scripts without one are skipped.
	/// </summary>
	static void Call (MonoBehaviour script, string name, params object[] args) =>
		script.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (script, args);

	// The scene, its tagged and cloned objects, and what OnGUI drew in the last frame.
	public static void Print ()
	{
		Console.WriteLine ($"scene {Application.loadedLevel} \"{Application.loadedLevelName}\"");
		// Untagged non-clones, like patrol points, player and game, are left out.
		foreach (GameObject o in GameObject.all.Where (o => o.tag != "Untagged" || o.name.EndsWith ("(Clone)")))
			Console.WriteLine ($"  {o.name} at {o.transform.position} {o.animation?.playing}");
		foreach (string drawn in GUI.drawn)
			Console.WriteLine ("  " + drawn);
	}
}
