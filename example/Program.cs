// The start: plays room 24 as its scene would, on the Unity stand-in. It taps the points named on
// the command line (none named: one wrong point, then the password) and prints what each tap did.
using System;
using UnityEngine;

const string password = "2413";
// Clears objects, time, input and prefs from any earlier run. LoadLevel then sets loadedLevel to
// 24, so tapping the open exit at the end reports level 25.
Host.Reset();
Application.LoadLevel(24);
GameObject camera = new GameObject("Main Camera");
camera.transform.position = new Vector3(0, 0, -10);
camera.AddComponent<Camera>();
camera.AddComponent<TouchInput>();
GameObject exit = make("Exit", 6, -3);
exit.AddComponent<Exit>();
new GameObject("Inventory").AddComponent<Inventory>();
GameObject items = new GameObject("Items");
Level024Controller controller = items.AddComponent<Level024Controller>();
controller.password = password;
controller.errorAudio = items.AddComponent<AudioSource>();
for (int i = 1; i <= 4; i++)
{
	GameObject point = make("point" + i, 3 * i - 7.5f, 1);
	point.transform.parent = items.transform;
	point.AddComponent<PointLevel024>().value = i.ToString();
}
// Runs Awake and Start on every script added above before any touch is made.
Host.Step();

Console.WriteLine("Room 24: four points, 1 to 4; touched in the password's order, they open the exit.");
string[] taps = args.Length > 0 ? args : new[] { "1", "2", "4", "1", "3" };
foreach (string name in taps)
{
	GameObject point = GameObject.Find("point" + name);
	if (point == null)
	{
		Console.WriteLine("no point " + name);
		continue;
	}
	controller.errorAudio.Stop();
	Console.Write("tap point " + name + ", entered so far: ");
	tap(point);
	if (controller.errorAudio.isPlaying)
		Console.WriteLine("  wrong: the error sound plays and the password starts again");
}
bool open = exit.GetComponent<Animator>().triggers.Contains("open");
Console.WriteLine(open ? "the exit opened" : "the exit is still closed");
// Exit.OnTouchDown loads loadedLevel + 1 only when the exit is open; otherwise level 24 stays
// loaded.
tap(exit);
Console.WriteLine("tap on the exit: level " + Application.loadedLevel + " is loaded");

// Gives each point and the exit a 1 by 1 box centred on its position, so a tap there lands inside
// it. It also adds the Animator and AudioSource that Exit.open uses.
static GameObject make(string name, float x, float y)
{
	GameObject go = new GameObject(name);
	go.transform.position = new Vector3(x, y, 0);
	go.AddComponent<AudioSource>();
	go.AddComponent<Animator>();
	go.AddComponent<BoxCollider2D>();
	return go;
}

// Holding the finger for one step makes the touch Began, so the object gets OnTouchDown. Releasing
// it and stepping again makes it Ended, so the object gets OnTouchUp.
static void tap(GameObject go)
{
	Host.Touch(Camera.main.WorldToScreenPoint(go.transform.position));
	Host.Step();
	Host.Release();
	Host.Step();
}
