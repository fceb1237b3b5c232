// Stand-in for Unity's engine services (Time, Input, Debug, PlayerPrefs, Application) and for the
// player loop itself: Host, which the example and the tests drive in Unity's place.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// The host loop: it resets the world and steps time as Unity does at scene load and each frame.
	public static class Host
	{
		public const float StepTime = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(float due, MonoBehaviour target, string method)> invokes = new List<(float, MonoBehaviour, string)>();

		public static void Reset()
		{
			unload();
			Time.time = 0f;
			Input.acceleration = Vector3.zero;
			Input.fingers.Clear();
			Input.lastFingers.Clear();
			PlayerPrefs.values.Clear();
			Application.loadedLevel = 0;
		}

		internal static void unload()
		{
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear();
			invokes.Clear();
			Physics2D.reset();
		}

		internal static void invoke(MonoBehaviour target, string method, float time) { invokes.Add((Time.time + time, target, method)); }

		// Awake and Start of each new script, once and only when its object is active (Start only
		// when the script is enabled); FixedUpdate and physics; Update; the Invokes now due.
		public static void Step()
		{
			Time.deltaTime = StepTime;
			for (bool more = true; more; )
			{
				more = false;
				foreach (MonoBehaviour s in scripts().Where(s => !s.awoken))
					if (s.gameObject.activeInHierarchy && !s.awoken)
					{
						s.awoken = more = true;
						s.receive("Awake");
					}
				foreach (MonoBehaviour s in scripts().Where(s => !s.started))
					if (s.gameObject.activeInHierarchy && s.awoken && s.enabled && !s.started)
					{
						s.started = more = true;
						s.receive("Start");
					}
			}
			run("FixedUpdate");
			Physics2D.step(StepTime);
			run("Update");
			for (var due = nextDue(); due.target != null; due = nextDue())
			{
				invokes.Remove(due);
				if (!due.target.gameObject.destroyed)
					due.target.receive(due.method);
			}
			Input.lastFingers = new Dictionary<int, Vector2>(Input.fingers);
			Time.time += StepTime;
		}

		public static void Wait(float seconds)
		{
			for (float t = 0f; t < seconds; t += StepTime)
				Step();
		}

		// A finger, the first one unless another is named: held at a screen position, or let go.
		public static void Touch(Vector2 screenPosition, int finger = 0) { Input.fingers[finger] = screenPosition; }

		public static void Release(int finger = 0) { Input.fingers.Remove(finger); }

		static (float due, MonoBehaviour target, string method) nextDue()
		{
			return invokes.Where(i => i.due <= Time.time + 1e-4f).OrderBy(i => i.due).FirstOrDefault();
		}

		static List<MonoBehaviour> scripts() { return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList(); }

		static void run(string message)
		{
			foreach (MonoBehaviour s in scripts())
				if (s.started && s.enabled && s.gameObject.activeInHierarchy)
					s.receive(message);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		// Set by the host: a tilt or a shake of the phone, in g.
		public static Vector3 acceleration { get; set; }
		public static bool multiTouchEnabled { get; set; } = true;

		// The fingers on the screen by fingerId, now and at the last frame.
		internal static Dictionary<int, Vector2> fingers = new Dictionary<int, Vector2>(), lastFingers = new Dictionary<int, Vector2>();

		// Every finger as a touch: it begins, moves or stays, and ends at the frame after it is let go.
		public static int touchCount { get { return touches().Count; } }
		public static Touch GetTouch(int index) { return touches()[index]; }

		static List<Touch> touches()
		{
			return lastFingers.Keys.Union(fingers.Keys).Select(id => new Touch
			{
				fingerId = id,
				position = fingers.TryGetValue(id, out Vector2 p) ? p : lastFingers[id],
				phase = !lastFingers.TryGetValue(id, out Vector2 last) ? TouchPhase.Began
					: !fingers.ContainsKey(id) ? TouchPhase.Ended : p != last ? TouchPhase.Moved : TouchPhase.Stationary
			}).ToList();
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// The level's objects are unloaded; the stand-in has no scenes to load in their place.
		public static void LoadLevel(int index)
		{
			Host.unload();
			loadedLevel = index;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	// The namespace that Level058Controller imports; the game loads levels through Application.
	public static class SceneManager
	{
	}
}
