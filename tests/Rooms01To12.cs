/*
 * Each fact plays one of rooms 1 to 12 through the Scene helper. It builds the room's objects
 * under Items, assigns them to the fields of that room's component, and then uses items, taps and
 * drags in an order that first tries a step too early and then does it properly. Most facts end
 * with LeaveAfter, which pins down when the exit opens.
 */
using UnityEngine;
using Xunit;

public class Rooms01To12
{
	// An object of the room under Items, its sprite shown or hidden.
	static GameObject O(string name, float x = 0, float y = 0, bool shown = true)
	{
		GameObject go = Scene.Obj(name, x, y, Scene.Items);
		go.GetComponent<SpriteRenderer>().enabled = shown;
		return go;
	}

	static bool Shown(GameObject go) => go.GetComponent<SpriteRenderer>().enabled;

	// The exit stays shut until its delay is over, then leads on.
	static void LeaveAfter(float seconds)
	{
		// Waiting 0.1 s short and then 0.2 s more pins the opening inside a 0.2 s window around
		// seconds. For example, LeaveAfter(1) checks that the exit is shut at 0.9 s and open by
		// 1.1 s.
		Scene.Wait(seconds - 0.1f);
		Assert.False(Scene.Opened);
		Scene.Wait(0.2f);
		Scene.Leave();
	}

	[Fact]
	public void Room01TheSecondDeskNeedsTheFirstAndTheNoseOpensTheExit()
	{
		Scene.Load(1);
		Level001Listener room = Scene.Items.AddComponent<Level001Listener>();
		room.desk1 = O("desk1", -3, 0, false);
		room.desk2 = O("desk2", 0, 0, false);
		room.desk2.GetComponent<BoxCollider2D>().enabled = false;
		room.desk2.AddComponent<DeskLevel001>();
		room.nose = O("nose", 3, 2);
		GameObject place = O("place", 0, -2);
		GameObject desk = Scene.Item("desk", -5, -3, place, "showDesk2");
		// desk1 is still hidden, so this first use is refused and the desk stays in the inventory.
		Scene.Use(desk, place);
		Assert.False(Shown(room.desk2));
		Assert.True(desk.GetComponent<Entity>().IsInInventory);
		room.showDesk1();
		Scene.Use(desk, place);
		Assert.False(desk.activeSelf);
		Scene.Tap(room.desk2);
		// Tapping desk2 records the down trigger and then the up trigger on the Items Animator, in
		// that order.
		Assert.Equal(new[] { "deskTouchDown", "deskTouchUp" }, Scene.Items.GetComponent<Animator>().triggers);
		room.showNose();
		LeaveAfter(1);
	}

	[Fact]
	public void Room02DraggingPlaysTheSoundOncePerRepeatTimeAndTheKeyOpensTheExit()
	{
		Scene.Load(2);
		Level002 room = Scene.Items.AddComponent<Level002>();
		room.keyListener = O("key", 3, 2);
		room.keyListener.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0);
		MovingSound002 stone = O("stone", -3, 0).AddComponent<MovingSound002>();
		AudioSource sound = stone.audioSource = stone.GetComponent<AudioSource>();
		stone.repeatTime = 0.5f;
		int plays = 0;
		// Hold at the stone's position grabs it; each of the 40 steps moves it 0.05 to the right,
		// from x -3 to -1.
		Scene.Hold(stone.transform.position);
		for (int i = 1; i <= 40; i++)
		{
			Scene.Hold(new Vector3(-3 + i * 0.05f, 0));
			plays += sound.isPlaying ? 1 : 0;
			// Stopping the sound after every step lets each new start be seen once, so plays
			// counts starts rather than frames; the fact expects two starts over the whole drag.
			sound.Stop();
		}
		Scene.Up();
		Assert.Equal(2, plays);
		room.setColorKey();
		Assert.Equal(Color.white, room.keyListener.GetComponent<SpriteRenderer>().color);
		LeaveAfter(0.5f);
	}

	[Fact]
	public void Room03OnlyTheLitTorchBurnsTheMummy()
	{
		Scene.Load(3);
		GameObject mummy = O("mummy", 2, 0);
		Level003Listener room = mummy.AddComponent<Level003Listener>();
		room.fire = new[] { O("fire", 2, 1) };
		room.hand1 = O("hand1", 1, 0);
		room.hand2 = O("hand2", 3, 0);
		room.particle1 = room.particle2 = room.particle3 = O("particle", 2, 2);
		O("sound_mummy", 5, 3);
		GameObject torch = Scene.Item("torch", -3, 0, mummy, "fireMummy");
		room.torchFire = torch.AddComponent<Torch>().fire = O("torchFire", -3, 2);
		// The torch has not been lit yet, so using it on the mummy leaves the fire hidden.
		Scene.Use(torch, mummy);
		Assert.False(room.fire[0].activeSelf);
		torch.GetComponent<Torch>().Fire();
		Scene.Use(torch, mummy);
		Assert.True(room.fire[0].activeSelf);
		// The exit is still shut at 2.4 s, and by 2.7 s the mummy is inactive.
		Scene.Wait(2.4f);
		Assert.False(Scene.Opened);
		Scene.Wait(0.3f);
		Assert.False(mummy.activeSelf);
		Scene.Leave();
	}

	[Fact]
	public void Room04TheCamelGoesOnlyWithTheRopeAndTheDoorOpensTheExit()
	{
		Scene.Load(4);
		LevelListener004 room = Scene.Items.AddComponent<LevelListener004>();
		room.ropeCamel = O("ropeCamel", -2, 0);
		room.ropeStatue = O("ropeStatue", 2, 0);
		room.rope = O("rope", 0, 0);
		room.movingSound = room.fillSound = room.soundWhip = Scene.Items.GetComponent<AudioSource>();
		room.door = O("door", 0, 3);
		room.door.AddComponent<OpenDoor004>();
		GameObject camel = O("camel", -3, -2), statue = O("statue", 3, -2);
		GameObject rope = Scene.Item("ropeItem", -5, -3, statue, "showRope");
		GameObject whip = Scene.Item("whip", -4, -3, camel, "goCamel");
		// With no rope on the statue yet, the whip neither plays its sound nor shows the door.
		Scene.Use(whip, camel);
		Assert.False(room.soundWhip.isPlaying);
		Assert.False(room.door.activeSelf);
		Scene.Use(rope, statue);
		Assert.True(room.rope.activeSelf);
		Scene.Use(whip, camel);
		Assert.True(room.soundWhip.isPlaying);
		Scene.Tap(room.door);
		Scene.Leave();
	}

	[Fact]
	public void Room05TheTouchedDoorShowsAndOpensTheExit()
	{
		Scene.Load(5);
		GameObject door = O("door", 0, 0, false);
		door.AddComponent<OpenDoor005>();
		Scene.Tap(door);
		Assert.True(Shown(door));
		Assert.False(door.GetComponent<BoxCollider2D>().enabled);
		LeaveAfter(0.5f);
	}

	[Fact]
	public void Room06TheLongRopeLetsTheLeverLiftTheDoor()
	{
		Scene.Load(6);
		Lever006 lever = O("lever", 4, -2, false).AddComponent<Lever006>();
		lever.ropeSource = lever.GetComponent<AudioSource>();
		lever.star1 = O("star1", -6, 3);
		lever.star2 = O("star2", -5, 3);
		lever.star3 = O("star3", -4, 3);
		lever.star4 = O("star4", -3, 3);
		lever.door = O("door", 6, 3);
		lever.door2 = O("door2", 6, 1);
		lever.door2.SetActive(false);
		rope01[] ropes = new rope01[4];
		// The loop runs downward so that ropes[i + 1] already exists when rope i links to it; rope
		// 3, the last one, links to itself.
		for (int i = 3; i >= 0; i--)
		{
			ropes[i] = O("rope" + i, 2 * i - 5, 0).AddComponent<rope01>();
			ropes[i].transform.localScale = new Vector3(0.2f, 1, 1);
			ropes[i].maxScale = 0.7f;
			ropes[i].speed = 0.1f;
			ropes[i].audioSource = lever.ropeSource;
			// Even ropes grow to the right and odd ones downward, alternating along the chain;
			// only rope 0 starts active.
			ropes[i].directionRight = i % 2 == 0;
			ropes[i].directionBottom = i % 2 == 1;
			ropes[i].nextRope = ropes[i == 3 ? 3 : i + 1].gameObject;
			ropes[i].gameObject.SetActive(i == 0);
		}
		lever.rope4 = ropes[3].gameObject;
		lever.showLever();
		// Dragging rope 0 the wrong way, to x -8, leaves its x scale at 0.2.
		Scene.Drag(ropes[0].gameObject, -8, 0);
		Assert.Equal(0.2f, ropes[0].transform.localScale.x);
		for (int i = 0; i < 4; i++)
		{
			// Before each rope is stretched, a pull on the lever and a 1 s wait must leave the
			// door at local y 3.
			Scene.Tap(lever.gameObject);
			Scene.Wait(1);
			Assert.Equal(3, lever.door.transform.localPosition.y);
			// The targets follow the growth directions. Rope i sits at x 2i-5 and is pulled 3 to
			// the right when i is even, or down to y -3 when i is odd; for example, rope 0 goes to
			// (-2, 0) and rope 1 to (-3, -3).
			Scene.Drag(ropes[i].gameObject, 2 * i - 5 + 3 * (1 - i % 2), -3 * (i % 2));
		}
		// With all four ropes stretched, door2 shows only after the third pull, and the lever's
		// collider is then off.
		for (int i = 0; i < 3; i++)
		{
			Assert.False(lever.door2.activeSelf);
			Scene.Tap(lever.gameObject);
			Scene.Wait(1);
		}
		Assert.True(lever.door2.activeSelf);
		Assert.False(lever.GetComponent<BoxCollider2D>().enabled);
	}

	[Fact]
	public void Room07TheShakenShovelDigsAndBreaksTheBarrelAndThreeSignsOpenTheExit()
	{
		Scene.Load(7);
		GameObject[] slots = new GameObject[3], signs = new GameObject[3];
		for (int i = 0; i < 3; i++)
			slots[i] = O("slot" + i, 2 * i - 2, 3, false);
		for (int i = 0; i < 3; i++)
		{
			// Every slot's check receives the same three slots as eye, scorobey and man.
			checkFinish007 check = slots[i].AddComponent<checkFinish007>();
			check.eye = slots[0];
			check.scorobey = slots[1];
			check.man = slots[2];
			signs[i] = Scene.Item("sign" + i, i - 6, -3, slots[i], "checkFinish");
			signs[i].SetActive(false);
		}
		boxListener007 box = O("box", -4, 0).AddComponent<boxListener007>();
		box.cap1 = O("cap1", -4, 1);
		box.cap2 = O("cap2", -4, 1);
		box.cap2.SetActive(false);
		box.eye = signs[0];
		GameObject hole = O("hole", 0, -2, false);
		hole.AddComponent<hole007>().scorobey = signs[1];
		hole.SetActive(false);
		BarrelListener007 barrel = O("barrel", 3, -2).AddComponent<BarrelListener007>();
		barrel.audioSource = barrel.GetComponent<AudioSource>();
		barrel.barrel2 = O("barrel2", 3, -2);
		barrel.barrel2.SetActive(false);
		barrel.inventory1 = signs[2];
		barrel.inventory2 = O("rag", 5, -2);
		barrel.inventory2.SetActive(false);
		GameObject shovel = box.shovel = Scene.Item("shovel", -2, 1, hole, "showHole");
		// targets and messages are parallel arrays: the hole takes "showHole" and the barrel takes
		// "showBarrel2".
		shovel.GetComponent<Entity>().targets = new[] { hole, barrel.gameObject };
		shovel.GetComponent<Entity>().messages = new[] { "showHole", "showBarrel2" };
		shovel.AddComponent<shovel007>().hole = hole;
		ShakeListener shake = shovel.AddComponent<ShakeListener>();
		shake.message = "showLever";
		shake.enabled = false;
		// The shovel's shake listener starts disabled, so a shake before openCap leaves the hole
		// inactive.
		Scene.Shake();
		Assert.False(hole.activeSelf);
		box.openCap();
		Scene.Shake();
		Scene.Wait(0.5f);
		// Three uses on the hole, then three on the barrel; after these the shovel is used up and
		// barrel2 is active.
		for (int i = 0; i < 3; i++)
			Scene.Use(shovel, hole);
		for (int i = 0; i < 3; i++)
			Scene.Use(shovel, barrel.gameObject);
		Assert.False(shovel.activeSelf);
		Assert.True(barrel.barrel2.activeSelf);
		for (int i = 0; i < 3; i++)
		{
			// The exit stays shut until the last of the three signs is placed.
			Assert.False(Scene.Opened);
			Scene.Use(signs[i], slots[i]);
		}
		LeaveAfter(0.5f);
	}

	[Fact]
	public void Room08AWrongPairTurnsBackAndAMatchingPairOpensTheExit()
	{
		Scene.Load(8);
		Madjong008 madjong = O("Madjong", 0, 4).AddComponent<Madjong008>();
		madjong.audioSucces = madjong.GetComponent<AudioSource>();
		Chip008[] chips = new Chip008[3];
		for (int i = 0; i < 3; i++)
		{
			chips[i] = O("chip" + i, 2 * i - 2, 0).AddComponent<Chip008>();
			// Chips 0 and 1 share tipe 1 while chip 2 has tipe 2, so 0 with 2 is a wrong pair and
			// 0 with 1 is a match.
			chips[i].tipe = i < 2 ? 1 : 2;
			chips[i].empty = new GameObject("empty");
			// eye and sfinks refer to one shared object, which starts inactive.
			chips[i].eye = chips[i].sfinks = new GameObject("face");
			chips[i].eye.SetActive(false);
		}
		Scene.Tap(chips[0].gameObject);
		Scene.Wait(0.7f);
		Assert.True(chips[0].eye.activeSelf);
		Scene.Tap(chips[2].gameObject);
		Scene.Wait(1.4f);
		// After the wrong pair, both faces are hidden again.
		Assert.False(chips[0].eye.activeSelf || chips[2].eye.activeSelf);
		Scene.Tap(chips[0].gameObject);
		Scene.Wait(0.7f);
		Scene.Tap(chips[1].gameObject);
		Scene.Wait(0.5f);
		LeaveAfter(1.1f);
	}

	[Fact]
	public void Room09TheSandedStoneBringsTheDinamitsAndTheFireBlowsTheWall()
	{
		Scene.Load(9);
		Sand009 stone = O("stone", 0, -1).AddComponent<Sand009>();
		stone.sand = new GameObject("sand");
		stone.sandAudio = stone.GetComponent<AudioSource>();
		Bomb009 bomb = O("Bomb", 0, 3).AddComponent<Bomb009>();
		bomb.scene = Scene.Items;
		bomb.stoun = O("wall", 0, 2);
		GameObject d1 = bomb.dinamit1 = stone.dinamit1 = O("dinamit1", -2, -3, false);
		GameObject d2 = bomb.dinamit2 = stone.dinamit2 = O("dinamit2", 2, -3, false);
		bomb.fire_1 = O("fire1", -2, -2);
		bomb.fire_2 = O("fire2", 2, -2);
		foreach (GameObject d in new[] { d1, d2, bomb.fire_1, bomb.fire_2 })
			d.SetActive(false);
		foreach (GameObject d in new[] { d1, d2 })
		{
			ShowDinamit009 place = d.AddComponent<ShowDinamit009>();
			place.dinamit1 = d1;
			place.dinamit2 = d2;
			place.fire1 = bomb.fire_1;
			place.fire2 = bomb.fire_2;
		}
		// Each of the five drags goes to x 3 and keeps the stone's y; the first dinamit stays
		// hidden at every check before a drag.
		for (int i = 0; i < 5; i++)
		{
			Assert.False(d1.activeSelf);
			Scene.Drag(stone.gameObject, 3, stone.transform.position.y);
			Scene.Wait(0.3f);
		}
		// The fire item's only target is d1, so both lighting attempts below go to d1.
		GameObject fire = Scene.Item("fire", -4, -4, d1, "fireDinamit");
		Scene.Use(Scene.Item("dinamit", -6, -4, d1, "showDinamit"), d1);
		// With only one dinamit placed, lighting leaves fire_1 hidden.
		Scene.Use(fire, d1);
		Assert.False(bomb.fire_1.activeSelf);
		Scene.Use(Scene.Item("dinamit", -5, -4, d2, "showDinamit"), d2);
		// With both dinamits placed, the same fire on d1 is used up.
		Scene.Use(fire, d1);
		Assert.False(fire.activeSelf);
		LeaveAfter(1.4f);
	}

	[Fact]
	public void Room10TheBellScaresTheGirlUntilTheCatHasTheMouse()
	{
		Scene.Load(10);
		Level010Listener room = Scene.Items.AddComponent<Level010Listener>();
		room.maxTime = 5;
		room.cat1 = O("cat1", -3, 0);
		room.mouse = Scene.Item("mouse", 2, -2, room.cat1, "haveMouse");
		room.bell = O("bell", 0, 3);
		room.bell.AddComponent<BellLevel010>().girl = room.girl = O("girl", 3, 2);
		room.milk2 = O("milk2", 0, -3, false);
		room.milk2.GetComponent<BoxCollider2D>().enabled = false;
		room.cat2 = O("cat2", -3, 2, false);
		room.plac = O("plac", 5, 0);
		// The mouse is created at x 2, and 0.15 s later its x must be -2.
		Scene.Wait(0.15f);
		Assert.Equal(-2, room.mouse.transform.position.x);
		Scene.Tap(room.bell);
		Scene.Wait(1.1f);
		Assert.True(room.girl.GetComponent<AudioSource>().isPlaying);
		// Before the cat has the mouse, the bell plays the girl's sound but sets no trigger on her
		// Animator.
		Assert.Empty(room.girl.GetComponent<Animator>().triggers);
		Scene.Use(room.mouse, room.cat1);
		Scene.Tap(room.bell);
		// Once the cat has the mouse, the bell enables milk2's collider, which the milk item then
		// targets.
		Assert.True(room.milk2.GetComponent<BoxCollider2D>().enabled);
		Scene.Use(Scene.Item("milk", -5, -3, room.milk2, "showMilk2"), room.milk2);
		LeaveAfter(3);
	}

	[Fact]
	public void Room11FourClothesSendTheManAway()
	{
		Scene.Load(11);
		Level011Listener room = Scene.Items.AddComponent<Level011Listener>();
		room.man = O("man");
		GameObject[] parts = { room.leg_right = O("legRight", 0, 0, false), room.leg_left = O("legLeft", 0, 0, false),
			room.jaket = O("jaket", 0, 0, false), room.pen = O("pen", 0, 0, false) };
		string[] messages = { "showLegRight", "showLegLeft", "showJaket", "showPen" };
		for (int i = 0; i < 4; i++)
		{
			// The man's Animator has no triggers before each of the four uses, so the first three
			// parts on their own set nothing off.
			Assert.Empty(room.man.GetComponent<Animator>().triggers);
			Scene.Use(Scene.Item("item" + i, i - 6, -3, room.man, messages[i]), room.man);
			Assert.True(Shown(parts[i]));
		}
		LeaveAfter(2);
	}

	[Fact]
	public void Room12TheSixthKnifeStrikeKillsTheSoldier()
	{
		Scene.Load(12);
		Level012Listener room = Scene.Items.AddComponent<Level012Listener>();
		room.soldier1 = O("soldier1", -2, 0);
		room.soldier2 = O("soldier2", 2, 0);
		room.knife = Scene.Item("knife", 0, -3, room.soldier1, "attakSoldier1");
		// The knife's sprite starts hidden, and tapping the knife must show it.
		room.knife.GetComponent<SpriteRenderer>().enabled = false;
		room.knife.AddComponent<Knife012>();
		Scene.Tap(room.knife);
		Assert.True(Shown(room.knife));
		// soldier1's collider stays on through all six strikes, and the sixth strike sets trigger
		// index 5 to "knife2".
		for (int i = 0; i < 6; i++)
		{
			Assert.True(room.soldier1.GetComponent<BoxCollider2D>().enabled);
			Scene.Use(room.knife, room.soldier1);
		}
		Assert.Equal("knife2", room.soldier1.GetComponent<Animator>().triggers[5]);
		LeaveAfter(0.9f);
	}
}
