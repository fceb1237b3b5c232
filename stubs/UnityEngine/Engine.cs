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
			Input.touching = Input.wasTouching = false;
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
			Input.wasTouching = Input.touching;
			Time.time += StepTime;
		}

		public static void Wait(float seconds)
		{
			for (float t = 0f; t < seconds; t += StepTime)
				Step();
		}

		// The one touch: held at a screen position, or let go.
		public static void Touch(Vector2 screenPosition)
		{
			Input.mousePosition = screenPosition;
			Input.touching = true;
		}

		public static void Release() { Input.touching = false; }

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
		public static Vector3 mousePosition { get; internal set; }

		internal static bool touching, wasTouching;

		// The one touch, as Unity hands a touch on to the mouse.
		public static bool GetMouseButtonDown(int button) { return touching && !wasTouching; }
		public static bool GetMouseButton(int button) { return touching; }
		public static bool GetMouseButtonUp(int button) { return !touching && wasTouching; }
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
