// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SocialPlatforms), which
// can't run here. It carries only the members the game's scripts call, and in Engine the host's
// part: the objects of the scene, the frame loop that calls the scripts' messages, time, taps,
// GUI buttons and level loads. Nothing is drawn and no sound is played.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	// No parents here, so activeInHierarchy is the object's own state.
	public class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.scene.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return active; } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public void SetActive (bool value)
		{
			active = value;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		// Public arrays start empty, as Unity's serializer leaves them.
		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			foreach (FieldInfo f in typeof(T).GetFields (BindingFlags.Public | BindingFlags.Instance))
				if (f.FieldType.IsArray && f.GetValue (c) == null)
					f.SetValue (c, Array.CreateInstance (f.FieldType.GetElementType (), 0));
			components.Add (c);
			return c;
		}

		public static GameObject Find (string name)
		{
			foreach (GameObject go in Engine.scene)
				if (go.active && go.name == name)
					return go;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	// Without parents, self space is world space, with the object's rotation left out.
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public void Translate (float x, float y, float z)
		{
			position += new Vector3 (x, y, z);
		}
	}

	public class RectTransform : Transform
	{
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0);
		}

		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2 (v.x, v.y);
		}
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

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public void Normalize ()
		{
			float m = magnitude;
			if (m > 0)
				this = new Vector3 (x / m, y / m, z / m);
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 way = target - current;
			float m = way.magnitude;
			if (m <= maxDistanceDelta || m == 0)
				return target;
			return current + new Vector3 (way.x / m * maxDistanceDelta, way.y / m * maxDistanceDelta, way.z / m * maxDistanceDelta);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }

		public static Quaternion Euler (Vector3 euler)
		{
			return Euler (euler.x, euler.y, euler.z);
		}

		// Unity's order: z degrees about the z axis, then x about x, then y about y.
		public static Quaternion Euler (float x, float y, float z)
		{
			double h = Math.PI / 360;
			double sx = Math.Sin (x * h), cx = Math.Cos (x * h);
			double sy = Math.Sin (y * h), cy = Math.Cos (y * h);
			double sz = Math.Sin (z * h), cz = Math.Cos (z * h);
			return new Quaternion {
				x = (float)(sx * cy * cz + cx * sy * sz),
				y = (float)(cx * sy * cz - sx * cy * sz),
				z = (float)(cx * cy * sz - sx * sy * cz),
				w = (float)(cx * cy * cz + sx * sy * sz)
			};
		}
	}

	public static class Mathf
	{
		public const float Rad2Deg = (float)(180 / Math.PI);

		public static float Round (float f)
		{
			return (float)Math.Round (f);
		}

		public static float Atan2 (float y, float x)
		{
			return (float)Math.Atan2 (y, x);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random (0);

		public static int seed { set { generator = new System.Random (value); } }
		public static float value { get { return (float)generator.NextDouble (); } }

		public static int Range (int min, int max)
		{
			return generator.Next (min, max);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	// Held in memory for the life of the process.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			return GetInt (key, 0);
		}

		public static int GetInt (string key, int defaultValue)
		{
			int value;
			return values.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static bool HasKey (string key)
		{
			return values.ContainsKey (key);
		}

		public static void Save ()
		{
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel (int index)
		{
			Engine.levelAsked = index;
		}

		public static void Quit ()
		{
			Engine.quit = true;
		}
	}

	public static class Input
	{
		internal static bool down;
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && down;
		}
	}

	// Screen and world are one plane here.
	public class Camera
	{
		public static readonly Camera main = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}

	public class Animation : Component
	{
		internal List<AnimationState> states = new List<AnimationState> ();

		public AnimationState this [string name] {
			get {
				foreach (AnimationState s in states)
					if (s.name == name)
						return s;
				AnimationState added = new AnimationState { name = name };
				states.Add (added);
				return added;
			}
		}

		// Plays the first clip, the object's default one.
		public void Play ()
		{
			(states.Count > 0 ? states [0] : this [""]).playing = true;
		}

		public void Play (string name)
		{
			this [name].playing = true;
		}

		public void Stop ()
		{
			foreach (AnimationState s in states) {
				s.playing = false;
				s.time = 0;
			}
		}

		public bool IsPlaying (string name)
		{
			return this [name].playing;
		}
	}

	// A clip of the length the host gives; at its end it stops and rewinds.
	public class AnimationState
	{
		public string name;
		public float length = 1;
		public float time;
		internal bool playing;

		public float normalizedTime {
			get { return time / length; }
			set { time = value * length; }
		}
	}

	public class Animator : Component
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value)
		{
			bools [name] = value;
		}

		public bool GetBool (string name)
		{
			bool value;
			bools.TryGetValue (name, out value);
			return value;
		}
	}

	// No sound device: a clip played is recorded in Engine.played.
	public class AudioSource : Component
	{
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			Engine.played.Add (clip);
		}
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class GUIText : Component
	{
		public string text;
	}

	public struct Rect
	{
		public Rect (float x, float y, float width, float height)
		{
		}
	}

	public static class GUI
	{
		// True for the button the host pressed in this frame.
		public static bool Button (Rect position, string text)
		{
			return text == Engine.pressed;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Social
	{
		public static ISocialPlatform Active;

		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportScore (long score, string board, Action<bool> callback)
		{
			Active.ReportScore (score, board, callback);
		}

		public static void ShowLeaderboardUI ()
		{
			Active.ShowLeaderboardUI ();
		}
	}

	// The host's part: Unity's player loop and scene loader, driven by the example and the tests.
	public static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject> ();
		internal static int levelAsked = -1;
		internal static string pressed;
		static GameObject tapped;
		static Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo> ();
		public static string[] levelNames = { "Logo", "Menu", "Game", "GameOver", "Shop" };
		public static List<AudioClip> played = new List<AudioClip> ();
		public static bool quit;

		// A new process on the given level: no objects, no prefs, time at zero, seed 0.
		public static void Reset (int level)
		{
			scene.Clear ();
			PlayerPrefs.values.Clear ();
			played.Clear ();
			Time.time = 0;
			Random.seed = 0;
			Social.Active = null;
			quit = false;
			levelAsked = -1;
			Load (level);
		}

		// A tap at a point on the screen, on the object there or on nothing (null), in the next frame.
		public static void Tap (GameObject target, Vector3 at)
		{
			Input.down = true;
			Input.mousePosition = at;
			tapped = target;
		}

		// A GUI button pressed in the next frame, named by its text.
		public static void Press (string button)
		{
			pressed = button;
		}

		public static void Step (float step)
		{
			Time.deltaTime = step;
			Time.time += step;
			// The scripts make no objects, so the frame's behaviours are listed once.
			List<MonoBehaviour> behaviours = Behaviours ();
			foreach (MonoBehaviour b in behaviours)
				if (!b.started && b.gameObject.activeInHierarchy) {
					b.started = true;
					Send (b, "Start");
				}
			if (tapped != null && tapped.activeInHierarchy)
				foreach (Component c in tapped.components)
					if (c is MonoBehaviour)
						Send ((MonoBehaviour)c, "OnMouseDown");
			foreach (string message in new string[] { "Update", "FixedUpdate", "OnGUI" })
				foreach (MonoBehaviour b in behaviours)
					if (b.started && b.gameObject.activeInHierarchy)
						Send (b, message);
			foreach (GameObject go in scene)
				foreach (Component c in go.components)
					if (c is Animation && go.activeInHierarchy)
						foreach (AnimationState s in ((Animation)c).states)
							if (s.playing && (s.time += step) >= s.length) {
								s.playing = false;
								s.time = 0;
							}
			Input.down = false;
			tapped = null;
			pressed = null;
			if (levelAsked >= 0) {
				scene.RemoveAll (go => !go.kept);
				Load (levelAsked);
				levelAsked = -1;
			}
		}

		static void Load (int level)
		{
			Application.loadedLevel = level;
			Application.loadedLevelName = level < levelNames.Length ? levelNames [level] : "";
		}

		static List<MonoBehaviour> Behaviours ()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour> ();
			foreach (GameObject go in scene)
				foreach (Component c in go.components)
					if (c is MonoBehaviour)
						list.Add ((MonoBehaviour)c);
			return list;
		}

		// Found by name, private or public; as in Unity, an exception is logged and the frame goes on.
		static void Send (MonoBehaviour b, string message)
		{
			MethodInfo m;
			if (!messages.TryGetValue ((b.GetType (), message), out m))
				messages [(b.GetType (), message)] = m = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null)
				return;
			try {
				m.Invoke (b, null);
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException);
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Image : Component
	{
		public Sprite sprite;
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }

		void ReportScore (long score, string board, Action<bool> callback);

		void ShowLeaderboardUI ();
	}

	public interface ILocalUser
	{
		bool authenticated { get; }

		void Authenticate (Action<bool> callback);
	}
}
