// Stand-in for the Unity 4 engine API (namespace UnityEngine): what the game's scripts and the host use, behaving as the engine does where a job depends on it.
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public static List<(GameObject obj, float at)> dying = new List<(GameObject, float)> ();

		/// <summary>
		/// Unity's Destroy takes any Object, a component too; this stub casts to GameObject, so
		/// anything else throws InvalidCastException.
		/// </summary>
		public static void Destroy (Object obj, float t) => dying.Add (((GameObject)obj, Time.time + t));

		/// <summary>
		/// Unity copies the original with all its components; this stub makes an empty object named
		/// with "(Clone)" and copies nothing.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			Transform copy = new GameObject (original.name + "(Clone)").transform;
			copy.position = position;
			copy.rotation = rotation;
			return copy.gameObject;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Animation animation => gameObject.animation;
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody> ();
		public AudioSource audio => gameObject.GetComponent<AudioSource> ();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class GameObject : Object
	{
		public static List<GameObject> all = new List<GameObject> ();
		public string tag = "Untagged";
		public Transform transform;
		public List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		public Animation animation => GetComponent<Animation> ();

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		public static GameObject[] FindGameObjectsWithTag (string tag) => all.Where (o => o.tag == tag).ToArray ();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion { q = N.Quaternion.Identity };

		// Unity's order: roll about Z, then pitch about X, then yaw about Y; degrees in [0, 360).
		public Vector3 eulerAngles {
			get {
				N.Vector3 forward = N.Vector3.Transform (N.Vector3.UnitZ, rotation.q), up = N.Vector3.Transform (N.Vector3.UnitY, rotation.q), right = N.Vector3.Transform (N.Vector3.UnitX, rotation.q);
				return new Vector3 (Degrees (MathF.Asin (Math.Clamp (-forward.Y, -1, 1))), Degrees (MathF.Atan2 (forward.X, forward.Z)), Degrees (MathF.Atan2 (right.Y, up.Y)));
			}
			set => rotation.q = N.Quaternion.CreateFromYawPitchRoll (value.y * MathF.PI / 180, value.x * MathF.PI / 180, value.z * MathF.PI / 180);
		}

		static float Degrees (float radians) => (radians * 180 / MathF.PI + 360) % 360;

		public Vector3 TransformDirection (float x, float y, float z) => new Vector3 (N.Vector3.Transform (new N.Vector3 (x, y, z), rotation.q));
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		internal Vector3 (N.Vector3 v) : this (v.X, v.Y, v.Z)
		{
		}

		N.Vector3 n => new N.Vector3 (x, y, z);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.n + b.n);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.n - b.n);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.n * d);
		public static float Distance (Vector3 a, Vector3 b) => N.Vector3.Distance (a.n, b.n);

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = Distance (current, target);
			return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
		}

		public override string ToString () => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Quaternion
	{
		internal N.Quaternion q;

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) => new Quaternion { q = N.Quaternion.Slerp (a.q, b.q, Math.Clamp (t, 0, 1)) };

		// Turns +Z towards forward, keeping Y up.
		public static Quaternion LookRotation (Vector3 forward) =>
			new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll (MathF.Atan2 (forward.x, forward.z), MathF.Atan2 (-forward.y, MathF.Sqrt (forward.x * forward.x + forward.z * forward.z)), 0) };
	}

	public class Rigidbody : Component
	{
		public Vector3 position => transform.position;

		/// <summary>
		/// Unity applies MovePosition during the next physics step; this stub sets the position at
		/// once.
		/// </summary>
		public void MovePosition (Vector3 position) => transform.position = position;
	}

	public class Animation : Behaviour
	{
		public string playing;

		public void Play (string animation) => playing = animation;
	}

	public class AnimationClip : Object
	{
	}

	public class AudioClip : Object
	{
	}

	// Sound cannot be heard here: a line says what would play.
	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip, float volumeScale) => Console.WriteLine ("sound: " + clip.name);
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Texture : Object
	{
	}

	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString () => $"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})";
	}

	// Keeps what it drew this frame; a button answers true when this frame's click lies in its rect (top left origin).
	public static class GUI
	{
		public static GUISkin skin;
		public static (float x, float y)? click;
		public static List<string> drawn = new List<string> ();

		public static void DrawTexture (Rect position, Texture image) => drawn.Add ($"texture {image.name} {position}");
		public static void Box (Rect position, Texture image, GUIStyle style) => drawn.Add ($"box {image.name} {position}");
		public static void Box (Rect position, string text, GUIStyle style) => drawn.Add ($"box {style.name} {position}");

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			drawn.Add ($"button {style.name} {position}");
			return click is (float x, float y) && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
		}
	}

	public static class Time
	{
		/// <summary>
		/// Unity's Time.time is read-only and its deltaTime is the real frame time scaled by
		/// timeScale; here both are fixed by step.
		/// </summary>
		public static float timeScale = 1, step = 0.02f, time;
		public static float deltaTime => step * timeScale;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed size here, unlike Unity, which gives the window's size.
		/// </summary>
		public const int width = 800, height = 480;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		/// <summary>
		/// Values live only in memory in this stub, unlike Unity, which saves them between runs.
		/// </summary>
		public static int GetInt (string key) => ints.GetValueOrDefault (key);
		public static void SetInt (string key, int value) => ints [key] = value;
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;
		public static int? levelToLoad;

		public static void LoadLevel (int index) => levelToLoad = index;
	}

	public enum KeyCode
	{
		Escape,
	}

	public static class Input
	{
		public static KeyCode? keyDown;

		public static bool GetKeyDown (KeyCode key) => keyDown == key;
	}
}
