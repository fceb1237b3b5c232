/*
 * Each fact loads one room by number, attaches the component under test to objects built by the
 * Scene helper, and drives taps, drags, shakes, tilts, frame steps and timed waits. It then
 * asserts on the resulting state: sounds, positions, inventory flags, colliders, object activity
 * and whether the exit opened.
 */
using UnityEngine;
using Xunit;

public class BuildTests
{
	[Fact]
	public void Room24TheWrongPointResetsThePassword()
	{
		Scene.Load(24);
		Level024Controller controller = Scene.Items.AddComponent<Level024Controller>();
		controller.password = "132";
		controller.errorAudio = Scene.Obj("error").GetComponent<AudioSource>();
		// Sized four so that index i holds the point whose value is i; slot 0 stays null.
		GameObject[] points = new GameObject[4];
		for (int i = 1; i <= 3; i++)
		{
			// The x coordinate is 2*i-4, which puts points 1, 2 and 3 at x -2, 0 and 2 on one row.
			points[i] = Scene.Obj("point" + i, 2 * i - 4, 1, Scene.Items);
			points[i].AddComponent<PointLevel024>().value = i.ToString();
		}
		// 2 is not the first digit of "132", so this first tap must play the error sound.
		Scene.Tap(points[2]);
		Assert.True(controller.errorAudio.isPlaying);
		Scene.Tap(points[1]);
		Scene.Tap(points[3]);
		Assert.False(Scene.Opened);
		// Tapping 2 after 1 and 3 completes "132", so the room is finished before Leave.
		Scene.Tap(points[2]);
		Scene.Leave();
	}

	[Fact]
	public void AnItemGoesBackToItsSlotOrIsUsedUpOnItsObject()
	{
		Scene.Load(84);
		Level084Controller controller = Scene.Items.AddComponent<Level084Controller>();
		controller.point1 = Scene.Obj("point1", 2, 0, Scene.Items);
		GameObject item = Scene.Item("stoun", -2, -2, controller.point1, "showPoint1");
		Scene.Tap(item);
		Vector3 slot = item.transform.position;
		Assert.True(item.GetComponent<Entity>().IsInInventory);
		// Dropping the item at (0, -3) hits no target, so it must return to its slot.
		Scene.Drag(item, 0, -3);
		Assert.Equal(slot, item.transform.position);
		Scene.Use(item, controller.point1);
		Assert.False(controller.point1.GetComponent<BoxCollider2D>().enabled);
		Assert.False(item.activeSelf);
		Assert.False(item.GetComponent<Entity>().IsInInventory);
	}

	[Fact]
	public void TheExitOpensAfterItsDelayAndOnlyAnOpenExitLeads()
	{
		Scene.Load(5);
		GameObject door = Scene.Obj("door", 0, 0, Scene.Items);
		door.AddComponent<OpenDoor005>();
		Scene.Tap(Scene.Exit);
		Assert.Equal(5, Application.loadedLevel);
		Scene.Tap(door);
		// At 0.4 s the door's delay is not over, and by 0.6 s in total the exit is open.
		Scene.Wait(0.4f);
		Assert.False(Scene.Opened);
		Scene.Wait(0.2f);
		Scene.Leave();
		Assert.Null(GameObject.Find("Items"));
	}

	[Fact]
	public void ADraggedObjectStaysInsideItsDragArea()
	{
		Scene.Load(40);
		GameObject barrel = Scene.Obj("barrel", 0, 0, Scene.Items);
		DragObject drag = barrel.AddComponent<DragObject>();
		drag.dragAreaFrom = new Vector2(-1, -2);
		drag.dragAreaTo = new Vector2(1, 0);
		// The target (5, 1) is clamped to the area's corner (1, 0).
		Scene.Drag(barrel, 5, 1);
		Assert.Equal(new Vector3(1, 0, 0), barrel.transform.position);
		// Only x leaves the area here: -3 clamps to -1, while y -1 already lies inside [-2, 0].
		Scene.Drag(barrel, -3, -1);
		Assert.Equal(new Vector3(-1, -1, 0), barrel.transform.position);
	}

	[Fact]
	public void AShakeReachesItsListenerOnlyWhileItIsEnabled()
	{
		Scene.Load(32);
		Level032Controller controller = Scene.Items.AddComponent<Level032Controller>();
		controller.ship2 = Scene.Obj("ship2", 0, 2, Scene.Items);
		controller.tool = Scene.Obj("tool", 2, 2, Scene.Items);
		ShakeListener shake = controller.tool.AddComponent<ShakeListener>();
		shake.message = "showTool";
		shake.enabled = false;
		// With the listener disabled, this shake and its 0.6 s wait leave the tool at (2, 2).
		Scene.Shake();
		Scene.Wait(0.6f);
		Assert.Equal(new Vector3(2, 2, 0), controller.tool.transform.position);
		controller.showShip2();
		Scene.Tilt(0.5f, -1);
		Assert.Equal(new Vector3(2, 2, 0), controller.tool.transform.position);
		Scene.Shake();
		Scene.Wait(0.6f);
		Assert.Equal(new Vector3(-1.38f, -0.95f, 0), controller.tool.transform.position);
	}

	[Fact]
	public void TheSoundButtonHidesWhenSoundIsOnOrWhenClicked()
	{
		Scene.Load(1);
		PlayerPrefs.SetInt("Sound", 1);
		GameObject on = Scene.Obj("sound");
		on.AddComponent<SoundButtonVisible>();
		// After one frame, a button created while "Sound" is 1 must be inactive.
		Scene.Step();
		Assert.False(on.activeSelf);
		PlayerPrefs.SetInt("Sound", 0);
		GameObject off = Scene.Obj("sound");
		off.AddComponent<SoundButtonVisible>();
		Scene.Step();
		Assert.True(off.activeSelf);
		off.SendMessage("OnClick");
		Assert.False(off.activeSelf);
	}
}
