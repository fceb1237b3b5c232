// The shared scene helper: builds a room as its scene would (Exit, Inventory, Items and the camera
// with the touch input) and plays it as a player, through Input and the touch input.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
	public static GameObject Items, Exit, Inventory;

	// The world is reset and the level loaded; Random is seeded with its number.
	public static void Load(int level)
	{
		Host.Reset();
		Application.LoadLevel(level);
		Random.InitState(level);
		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<TouchInput>();
		Exit = Obj("Exit", 7, -4);
		Exit.AddComponent<Exit>();
		Inventory = new GameObject("Inventory");
		Inventory.transform.position = new Vector3(-8, 4, -5);
		Inventory.AddComponent<Inventory>();
		Items = Obj("Items");
		Items.GetComponent<BoxCollider2D>().enabled = false;
	}

	// An active object with a sprite, a sound, an animator and a 1x1 box collider.
	public static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent?.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<AudioSource>();
		go.AddComponent<Animator>();
		go.AddComponent<BoxCollider2D>();
		return go;
	}

	// A sound of the room on an object of its own.
	public static AudioSource Sound() => new GameObject("sound").AddComponent<AudioSource>();

	public static void Step() => Host.Step();
	public static void Wait(float seconds) => Host.Wait(seconds);

	public static void Hold(Vector3 world)
	{
		Host.Touch(Camera.main.WorldToScreenPoint(world));
		Host.Step();
	}

	public static void Up()
	{
		Host.Release();
		Host.Step();
	}

	public static void Tap(GameObject go)
	{
		Hold(go.transform.position);
		Up();
	}

	// Down on the object, moved to (x, y) in steps, and let go.
	public static void Drag(GameObject go, float x, float y, int moves = 10)
	{
		Vector3 from = go.transform.position;
		Hold(from);
		for (int i = 1; i <= moves; i++)
			Hold(Vector3.Lerp(from, new Vector3(x, y, from.z), (float)i / moves));
		Up();
	}

	// An item lying in the room, meant for the target, which gets the message when it is used on it.
	public static GameObject Item(string name, float x, float y, GameObject target, string message)
	{
		GameObject item = Obj(name, x, y);
		Entity entity = item.AddComponent<Entity>();
		entity.targets = new[] { target };
		entity.messages = new[] { message };
		return item;
	}

	// Picked up first where it is still in the room, then dragged from its slot onto the target.
	public static void Use(GameObject item, GameObject target)
	{
		if (!item.GetComponent<Entity>().IsInInventory)
			Tap(item);
		Drag(item, target.transform.position.x, target.transform.position.y);
	}

	public static void Tilt(float x, float y)
	{
		Input.acceleration = new Vector3(x, y, 0);
		Host.Step();
	}

	public static void Shake()
	{
		Vector3 before = Input.acceleration;
		Tilt(3, 3);
		Tilt(before.x, before.y);
	}

	public static bool Opened => Exit.GetComponent<Animator>().triggers.Contains("open");

	// The exit is open, and a touch on it loads the next level.
	public static void Leave()
	{
		int level = Application.loadedLevel;
		Assert.True(Opened);
		Tap(Exit);
		Assert.Equal(level + 1, Application.loadedLevel);
	}
}
