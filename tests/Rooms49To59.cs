// Rooms 49 to 59, each played as a player would, from its scene to its end.
using UnityEngine;
using Xunit;
using static Scene;

public class Rooms49To59
{
	[Fact]
	public void Room49TheBrushesAreCutOnlyWithTheManDraggedAside()
	{
		Load(49);
		var c = Items.AddComponent<Level049Controller>();
		c.man = Obj("man", 0, -2, Items);
		c.man.AddComponent<DragObject>();
		// The man is draggable and has a moving sound.
		c.man.AddComponent<ManLevel049>().movingAudio = Sound();
		var b = new GameObject[4];
		// Four brushes, all named brush, sit at y 2 with x = 2 * i - 3: -3, -1, 1, 3.
		for (int i = 0; i < 4; i++)
			b[i] = Obj("brush", 2 * i - 3, 2, Items);
		(c.brush1, c.brush2, c.brush3, c.brush4) = (b[0], b[1], b[2], b[3]);
		c.sword = Item("sword", -4, -3, b[0], "removeBrush1");
		var e = c.sword.GetComponent<Entity>();
		// The sword targets every brush, paired by index with removeBrush1 to removeBrush4.
		e.targets = b;
		e.messages = new[] { "removeBrush1", "removeBrush2", "removeBrush3", "removeBrush4" };
		// With the man still at (0, -2), the sword on the first brush must play the man's
		// AudioSource and leave the brush active. Once the man is dragged to (4, -2), the sword
		// goes over every brush.
		Use(c.sword, b[0]);
		Assert.True(c.man.GetComponent<AudioSource>().isPlaying);
		Assert.True(b[0].activeSelf);
		Drag(c.man, 4, -2);
		foreach (var brush in b)
			Use(c.sword, brush);
		Wait(0.5f);
		Leave();
	}

	[Fact]
	public void Room50AWrongPointStartsThePasswordAgain()
	{
		Load(50);
		var c = Items.AddComponent<Level050Controller>();
		c.password = "312";
		c.errorAudio = Sound();
		var p = new GameObject[4];
		for (int i = 1; i < 4; i++)
			(p[i] = Obj("point", 2 * i - 4, 0, Items)).AddComponent<Level050Point>().value = i + "";
		// Taps 3, 1, 3 against the password 312 fail on the third tap and play the error sound;
		// taps 3, 1, 2 then match.
		Tap(p[3]);
		Tap(p[1]);
		Tap(p[3]);
		Assert.True(c.errorAudio.isPlaying);
		Tap(p[3]);
		Tap(p[1]);
		Tap(p[2]);
		Wait(1);
		Leave();
	}

	[Fact]
	public void Room51EachTouchTurnsAPieceAQuarterUntilAllStandUpright()
	{
		Load(51);
		var c = Items.AddComponent<Level051Listener>();
		c.magicAudio = Sound();
		c.arrObj = new Level051Obj[3];
		for (int i = 0; i < 3; i++)
			(c.arrObj[i] = Obj("piece", 2 * i - 2, 0, Items).AddComponent<Level051Obj>()).controller = c;
		Step();
		// The clips: go leaves a piece upright, go2 to go4 turn it one to three quarters.
		int[] q = new int[3];
		// Turn sets the piece to q[i] % 4 quarter turns about z, copying what the clip would show.
		void Turn(int i) => c.arrObj[i].transform.rotation = Quaternion.Euler(0, 0, 90 * (q[i] % 4));
		for (int i = 0; i < 3; i++)
		{
			// go is padded to three characters, so each name starts at a multiple of 3: go gives
			// 0, go2 3, go3 6 and go4 9. Dividing by 3 gives 0 to 3 quarters. A trigger missing
			// from the string gives -1, which integer division turns into 0.
			q[i] = "go go2go3go4".IndexOf(c.arrObj[i].GetComponent<Animator>().triggers[0]) / 3;
			Turn(i);
		}
		// Each piece is tapped until its count is a multiple of 4, so q = 1 takes three taps, to
		// 2, 3 and 4. The magic sound must not play before any tap, and the 0.5 s wait runs after
		// each tap.
		for (int i = 0; i < 3; i++)
			for (; q[i] % 4 > 0; Wait(0.5f))
			{
				Assert.False(c.magicAudio.isPlaying);
				Tap(c.arrObj[i].gameObject);
				q[i]++;
				Turn(i);
			}
		Wait(1);
		Leave();
	}

	[Fact]
	public void Room52ARoundCarriesItsCellRoundUntilTheRowsAreInOrder()
	{
		Load(52);
		Obj("game", 0, -4);
		var c = Items.AddComponent<Level052Controller>();
		c.arrBird = new GameObject[0];
		c.arrCell = new GameObject[6];
		// With y 0 for cell1, 2 for cells 0 and 2, and -2 for the rest, the cells sit at (0, 2),
		// (3, 0), (-3, 2), (0, -2), (-3, -2) and (-1, -2).
		float[] x = { 0, 3, -3, 0, -3, -1 };
		for (int i = 0; i < 6; i++)
			c.arrCell[i] = Obj("cell" + i, x[i], i == 1 ? 0 : i < 3 ? 2 : -2, Items);
		var round = Obj("center1", 1, 0, Items);
		round.AddComponent<RoundLevel052>().arrCell = c.arrCell;
		var box = round.GetComponent<BoxCollider2D>();
		box.size = new Vector2(5, 1);
		box.isTrigger = true;
		// center2 to center4 are put far off at x -6 and made without the Items argument.
		for (int i = 2; i < 5; i++)
			Obj("center" + i, -6, i);
		// cell0 comes into the round while cell1 is in it: both turn with it.
		Step();
		c.arrCell[0].transform.position = new Vector3(1.5f, 0.3f, 0);
		// Each touch, the rotate clip turns the round a quarter more.
		for (int i = 1; i < 3; i++)
		{
			Assert.True(box.enabled);
			Hold(new Vector3(-1, 0));
			Up();
			round.transform.rotation = Quaternion.Euler(0, 0, 90 * i);
			Wait(1.3f);
		}
		Assert.False(box.enabled);
		Wait(0.5f);
		Leave();
	}

	[Fact]
	public void Room53TheLeverWorksOnlyOnceTheCrowTurnsTheFan()
	{
		Load(53);
		var c = Items.AddComponent<Level053Controller>();
		c.voronAudio = Sound();
		c.cell = Obj("cell", -3, 2, Items);
		c.voron1 = Obj("voron1", -3, 0, Items);
		c.voron = Obj("voron", -1, 0, Items);
		c.voron.SetActive(false);
		c.fan = Obj("fan", 2, 2, Items);
		c.lamp = Obj("lamp", 4, 2, Items);
		var lever = Obj("lever", 2, -2, Items);
		lever.AddComponent<LeverLevel053>();
		var grain = Item("grain", -4, -3, c.voron1, "showVoron");
		// The first lever tap comes before the crow is out; the lever is tapped again once the
		// grain has gone to voron1.
		Tap(lever);
		c.voron1Show();
		Use(grain, c.voron1);
		Assert.False(grain.activeSelf);
		Wait(1);
		// A second after the grain, the lamp must be yellow and the exit still shut.
		Assert.Equal(Color.yellow, c.lamp.GetComponent<SpriteRenderer>().color);
		Assert.False(Opened);
		Tap(lever);
		Leave();
	}

	[Fact]
	public void Room54AFishBitesOnlyWhileTheRodIsHeldAtTheWater()
	{
		Load(54);
		// The rod is made without the Items argument and gets the hook at (0, -1) and the float at
		// (0, -2), both hidden.
		var rod = Obj("rod");
		var c = rod.AddComponent<LevelO54Controller>();
		c.audioWoter = Sound();
		c.kruk = Obj("kruk", 0, -1, rod);
		c.poplavok = Obj("poplavok", 0, -2, rod);
		c.kruk.SetActive(false);
		c.poplavok.SetActive(false);
		// X is locked, and the drag area starts at (0, -1.6).
		c.lockX = true;
		c.dragAreaFrom = new Vector2(0, -1.6f);
		var bear = Obj("bear", 4, -2, Items);
		bear.AddComponent<BearLevel054>();
		// The fish is hidden and carries OpenDoor for the bear.
		c.fish = Item("fish", -2, 2, bear, "OpenDoor");
		c.fish.SetActive(false);
		Wait(0.5f);
		// While it takes no touch, a release leaves it where it is.
		c.isTouch = false;
		Tap(rod);
		Wait(0.2f);
		Assert.Equal(new Vector3(1, 0), rod.transform.position);
		c.isTouch = true;
		// The hook and float items are used on the rod with showKruk and showPoplavok.
		Use(Item("hook", -4, -3, rod, "showKruk"), rod);
		Use(Item("float", -2, -3, rod, "showPoplavok"), rod);
		// Let go at once at the water: too early for a bite.
		Drag(rod, 1, -3);
		Wait(5);
		Assert.False(c.fish.activeSelf);
		Hold(rod.transform.position);
		Hold(new Vector3(1, -3));
		// Held at the water till the float dips, then pulled up.
		Vector3 start = c.poplavok.transform.localPosition;
		// Up to 250 frames are stepped until the float's local position changes; if it never does,
		// the loop stops at 250 and the test goes on.
		for (int i = 0; i < 250 && c.poplavok.transform.localPosition == start; i++)
			Step();
		Up();
		Step();
		// Once the rod is pulled up, the fish is used on the bear.
		Use(c.fish, bear);
		Wait(0.5f);
		Leave();
	}

	[Fact]
	public void Room55TheHandsMustShowTheTimeTheSceneSet()
	{
		Load(55);
		var clock = Obj("clock", 4, 0, Items);
		clock.AddComponent<Level055Controller>().audioMagik = Sound();
		var m = Obj("minute", 0, 0, Items);
		var hand = m.AddComponent<ClockHand055>();
		var h = hand.littleClockHand = Obj("hour", 0, 0, Items);
		hand.arrClock = new[] { clock };
		// Both angle ranges are 2, and the clock is the only entry the hand checks against.
		hand.minutesAngleRange = hand.hoursAngleRange = 2;
		// The answer the scene sets: a quarter past twelve.
		m.transform.rotation = Quaternion.Euler(0, 0, -90);
		h.transform.rotation = Quaternion.Euler(0, 0, -7.5f);
		Tap(clock);
		// The go clip shows the hands.
		m.SetActive(true);
		h.SetActive(true);
		// Turned round the centre: an eighth, wrong; then another eighth, right.
		Hold(new Vector3(0, 0.4f));
		Hold(new Vector3(0.3f, 0.3f));
		Up();
		Wait(0.6f);
		// After the first eighth, the exit must still be shut 0.6 s later.
		Assert.False(Opened);
		Hold(new Vector3(0.3f, 0.3f));
		Hold(new Vector3(0.4f, 0));
		Up();
		Wait(0.5f);
		Leave();
	}

	[Fact]
	public void Room56EachPointUnderTheAimFallsToTheFireButtonPressedByASecondFinger()
	{
		Load(56);
		var gun = Obj("pistol", 0, -3, Items);
		gun.AddComponent<DragObject>();
		var p = gun.AddComponent<PistolLevel056>();
		// The aim is made at (0, 2) with the gun as fourth argument and made a trigger; the fire
		// button sits at (6, 0).
		p.aim = Obj("aim", 0, 2, gun);
		p.aim.GetComponent<BoxCollider2D>().isTrigger = true;
		p.fire = Obj("fire", 6, 0, Items);
		var f = p.fire.AddComponent<ButtonFireLevel056>();
		(f.pistol, f.body, f.aim, f.audioCoin) = (gun, Obj("body", -6, 0), p.aim.AddComponent<AimLevel056>(), Sound());
		p.aim.SetActive(false);
		p.fire.SetActive(false);
		var points = new GameObject[12];
		// Points fill a 4 by 3 grid: x = i % 4 * 2 - 3 gives -3, -1, 1, 3, and y = i / 4 * 1.5 +
		// 0.5 gives 0.5, 2, 3.5. Each point gets a coin object.
		for (int i = 0; i < 12; i++)
			(points[i] = Obj("point" + i, i % 4 * 2 - 3, i / 4 * 1.5f + 0.5f, Items)).AddComponent<PointLevel054>().p = new GameObject("coin");
		// Fire presses the button with touch id 1 while the first finger keeps the gun held, steps
		// a frame, releases id 1 and steps again.
		void Fire()
		{
			Host.Touch(Camera.main.WorldToScreenPoint(p.fire.transform.position), 1);
			Step();
			Host.Release(1);
			Step();
		}
		Hold(gun.transform.position);
		// Firing with the gun held at its start must not play the coin sound.
		Fire();
		Assert.False(f.audioCoin.isPlaying);
		foreach (var point in points)
		{
			// Each hold sits 2 units under a point, matching the aim's creation offset from the
			// gun.
			Hold(point.transform.position - new Vector3(0, 2));
			Fire();
		}
		Up();
		Wait(0.5f);
		// Half a second after release, every point must be inactive.
		Assert.DoesNotContain(points, o => o.activeSelf);
		Wait(0.5f);
		Leave();
	}

	[Fact]
	public void Room57TheDeskSpringsBackAndTheKeyOpensTheLock()
	{
		Load(57);
		var c = Items.AddComponent<Level057Controller>();
		c.lockObj = Obj("lock", 5, 0, Items);
		var desk = Obj("desk", -2, -2, Items);
		desk.AddComponent<DragObject>();
		var d = desk.AddComponent<DeskLevel057>();
		d.dragAudio = Sound();
		// Holding the desk and moving it to (1, -2) must play the drag sound; once released, it
		// must be back at (-2, -2) within 0.3 s.
		Hold(desk.transform.position);
		Hold(new Vector3(1, -2));
		Assert.True(d.dragAudio.isPlaying);
		Up();
		Wait(0.3f);
		Assert.Equal(new Vector3(-2, -2), desk.transform.position);
		// Using the key on the lock must hide the lock.
		Use(Item("key", 2, 2, c.lockObj, "openDoor"), c.lockObj);
		Assert.False(c.lockObj.activeSelf);
		Wait(1);
		Leave();
	}

	[Fact]
	public void Room58TheRopeTakesOnlyAFullBalloonAndTheCatKnocksTheKeyDown()
	{
		Load(58);
		var c = Items.AddComponent<Level058Controller>();
		c.toolboxAudio = Sound();
		c.lockObj = Obj("lock", 5, 0, Items);
		c.boll = Obj("boll", -2, 2, Items);
		c.boll.SetActive(false);
		// The balloon starts hidden at scale 0.3.
		c.boll.transform.localScale = Vector3.one * 0.3f;
		var pump = c.bollListener = Obj("pump", -3, -2, Items);
		pump.AddComponent<BollScaleLevel058>();
		c.rope = Obj("rope", 0, 3.8f, Items);
		c.rope.SetActive(false);
		c.rope.AddComponent<DragObject>();
		c.rope.AddComponent<RopeLevel058>();
		// The cat is made with the rope as fourth argument, and its collider is a trigger.
		Obj("cat", 0, -1, c.rope).AddComponent<CatLevel058>().GetComponent<BoxCollider2D>().isTrigger = true;
		c.key = Item("key", 3, 1, c.lockObj, "openDoor");
		// The key cannot be picked up by a click.
		c.key.GetComponent<Entity>().clickToPickUp = false;
		var line = Item("line", -4, -3, pump, "showRope");
		// After showBoll, the line used on the pump before any pumping must leave the rope hidden.
		// After one pump tap and a second's wait, the line is used again.
		c.showBoll();
		Use(line, pump);
		Assert.False(c.rope.activeSelf);
		Tap(pump);
		Wait(1);
		Use(line, pump);
		Wait(1);
		// The rope is dragged to (3, 2), just above the key at (3, 1); half a second later the key
		// is used on the lock.
		Drag(c.rope, 3, 2);
		Wait(0.5f);
		Use(c.key, c.lockObj);
		Wait(1);
		Leave();
	}

	[Fact]
	public void Room59EachBalloonStaysOnlyOnTheTargetOfItsName()
	{
		Load(59);
		var c = Items.AddComponent<Level059Controller>();
		c.arrBaloon = new BalloonLevel059[2];
		var b = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			// Balloons start at (-4, -2) and (-2, -2). Each target is a trigger at y 2 named like
			// its balloon: balloon0 at x 1, balloon1 at x 3.
			b[i] = Obj("balloon" + i, 2 * i - 4, -2, Items);
			b[i].AddComponent<DragObject>();
			c.arrBaloon[i] = b[i].AddComponent<BalloonLevel059>();
			Obj("balloon" + i, 2 * i + 1, 2, Items).GetComponent<BoxCollider2D>().isTrigger = true;
		}
		// balloon0 dropped on balloon1's target must be back at (-4, -2) after 0.5 s; each balloon
		// then goes onto its own target.
		Drag(b[0], 3, 2);
		Wait(0.5f);
		Assert.Equal(new Vector3(-4, -2), b[0].transform.position);
		Drag(b[0], 1, 2);
		Drag(b[1], 3, 2);
		Wait(1);
		Leave();
	}
}
