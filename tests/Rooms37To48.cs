using UnityEngine;
using Xunit;

public class Rooms37To48
{
	/// <summary>
	/// Expression-bodied, so it reads Scene.Items anew on every use rather than keeping the first
	/// value.
	/// </summary>
	static GameObject I => Scene.Items;

	/// <summary>
	/// Returns the same object, so creating and hiding fit in one expression.
	/// </summary>
	static GameObject Off(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// Returns the same object, so it can wrap a creation call, as in Off(Trigger(...)).
	/// </summary>
	static GameObject Trigger(GameObject go)
	{
		go.GetComponent<BoxCollider2D>().isTrigger = true;
		return go;
	}

	[Fact]
	public void Room37TheFallenTreeIsLoadedOnTheCar()
	{
		Scene.Load(37);
		Level037Controller c = I.AddComponent<Level037Controller>();
		// One chained assignment gives all three audio fields the same source.
		c.sawAudio = c.hammerAudio = c.magicAudio = Scene.Sound();
		c.tree1 = Scene.Obj("tree1", -3, 2, I);
		c.tree2 = Off(Scene.Obj("tree2", -3, 2, I));
		c.tree5 = Off(Scene.Obj("tree5", -3, 2, I));
		c.tree4 = Off(Scene.Obj("tree4", 3, 2, I));
		c.car = Scene.Obj("car", 2, -2, I);
		// tree_car is made with the car as fourth argument, then made a trigger, hidden and its
		// sprite turned off; it is tree4's drop target.
		c.tree_car = Off(Trigger(Scene.Obj("tree_car", 0, 1, c.car)));
		c.tree_car.GetComponent<SpriteRenderer>().enabled = false;
		c.tree4.AddComponent<DragObject>();
		c.tree4.AddComponent<Tree4Level037>().targetObg = c.tree_car;
		Scene.Tilt(-1, 0);
		Scene.Wait(1);
		c.tree1SetAnim3Saw();
		Scene.Wait(1.6f);
		c.showTree2();
		Scene.Wait(1.1f);
		// With tree1 still at its created rotation, showTree2 leaves tree2 hidden; the test then
		// sets tree1 to -80 degrees about z and calls showTree2 again.
		Assert.False(c.tree2.activeSelf);
		c.tree1.transform.rotation = Quaternion.Euler(0, 0, -80);
		c.showTree2();
		Scene.Wait(1.1f);
		// tree5 and then tree4 are shown by direct calls, 1.1 s apart.
		c.showTree5();
		Scene.Wait(1.1f);
		c.showTree4();
		Scene.Wait(1.1f);
		// Dropping tree4 at (-2, -1) must turn on tree_car's sprite.
		Scene.Drag(c.tree4, -2, -1);
		Assert.True(c.tree_car.GetComponent<SpriteRenderer>().enabled);
		Scene.Tilt(1, 0);
		Scene.Wait(0.5f);
		Scene.Leave();
	}

	[Fact]
	public void Room38EachTouchShowsItsPairAndAllPairsOpenTheExit()
	{
		Scene.Load(38);
		Level038Controller c = I.AddComponent<Level038Controller>();
		c.img1 = Scene.Obj("img1", -5, 3, I);
		c.img2 = Scene.Obj("img2", 5, 3, I);
		c.arrSelection = new GameObject[4];
		for (int k = 0; k < 4; k++)
		{
			// Integer division names the tiles in pairs: k 0 and 1 give tile1, k 2 and 3 give
			// tile2. x = 2 * k - 3 runs -3, -1, 1, 3.
			c.arrSelection[k] = Scene.Obj("tile" + (k / 2 + 1), 2 * k - 3, -2, I);
			c.arrSelection[k].AddComponent<selectionLevel038>();
		}
		// After one frame, tile 0 must be fully transparent.
		Scene.Step();
		Assert.Equal(0f, c.arrSelection[0].GetComponent<SpriteRenderer>().color.a);
		// Tapping the second tile1 must bring the first tile1's alpha to 1 within 0.6 s.
		Scene.Tap(c.arrSelection[1]);
		Scene.Wait(0.6f);
		Assert.Equal(1f, c.arrSelection[0].GetComponent<SpriteRenderer>().color.a);
		// After a tile2 is tapped, the exit must stay shut for 1.4 s; the test then waits 0.2 s
		// more before leaving.
		Scene.Tap(c.arrSelection[2]);
		Scene.Wait(1.4f);
		Assert.False(Scene.Opened);
		Scene.Wait(0.2f);
		Scene.Leave();
	}

	[Fact]
	public void Room39EveryBugSquashedOpensTheExit()
	{
		Scene.Load(39);
		Level039Controller c = I.AddComponent<Level039Controller>();
		GameObject blood = Scene.Obj("blood", 0, 3);
		c.arrObj = new[] { Scene.Obj("bug1", -2, 0, I), Scene.Obj("bug2", 2, 0, I) };
		foreach (GameObject bug in c.arrObj)
			bug.AddComponent<BugLevel039>();
		// A tapped bug must go inactive at once, and the blood, made without the Items argument,
		// must move to its spot at z -0.5. The exit stays shut while a bug is left.
		Scene.Tap(c.arrObj[0]);
		Assert.False(c.arrObj[0].activeSelf);
		Assert.Equal(new Vector3(-2, 0, -0.5f), blood.transform.position);
		Scene.Wait(0.5f);
		Assert.False(Scene.Opened);
		Scene.Tap(c.arrObj[1]);
		Scene.Wait(0.5f);
		Scene.Leave();
	}

	[Fact]
	public void Room40BarrelsDroppedElsewhereRollBackAndTheWayOpensWithAllThree()
	{
		Scene.Load(40);
		Level040Controller c = I.AddComponent<Level040Controller>();
		c.audioKnut = Scene.Sound();
		c.img1 = Scene.Obj("img1", -5, 3, I);
		c.img2 = Off(Scene.Obj("img2", 5, 3, I));
		c.b1 = Off(Scene.Obj("b1", 1, 1, I));
		c.b2 = Off(Scene.Obj("b2", 2, 1, I));
		c.b3 = Off(Scene.Obj("b3", 3, 1, I));
		GameObject target = Trigger(Scene.Obj("target", 4, -3, I));
		GameObject[] barrels = new GameObject[3];
		for (int k = 0; k < 3; k++)
		{
			// Barrels start at y -3 with x = 1.5 * k - 4, which gives -4, -2.5 and -1.
			barrels[k] = Scene.Obj("barel" + k, 1.5f * k - 4, -3, I);
			barrels[k].AddComponent<DragObject>();
			barrels[k].AddComponent<BarelLevel040>().targetObg = target;
		}
		// A barrel dropped at (0, 1), away from the target, must be back at (-4, -3, 0) after 0.6
		// s.
		Scene.Drag(barrels[0], 0, 1);
		Scene.Wait(0.6f);
		Assert.Equal(new Vector3(-4, -3, 0), barrels[0].transform.position);
		c.showImg2();
		// Each barrel is dropped on the target at (4, -3) right after a goImg2 call. img2 must
		// still be at (5, 3, 0) after all three, before one last goImg2.
		foreach (GameObject barrel in barrels)
		{
			c.goImg2();
			Scene.Drag(barrel, 4, -3);
		}
		Assert.Equal(new Vector3(5, 3, 0), c.img2.transform.position);
		c.goImg2();
		Scene.Wait(2);
		Scene.Leave();
	}

	[Fact]
	public void Room41TheKeyFallsOutWhenItsTileSlidesOntoTheHole()
	{
		Scene.Load(41);
		Scene.Obj("desk", -7, 3);
		GameObject door = Scene.Obj("door", 5, 0, I);
		Level041Controller c = door.AddComponent<Level041Controller>();
		c.clickAudio = Scene.Sound();
		c.errorAud = Scene.Sound();
		// Tiles plane11 to plane66 sit at x = 0.7 * j - 3 and y = 3 - 0.7 * i. plane64 is skipped,
		// so its spot at (-0.2, -1.2) holds only a trigger with no Level041plane: the hole.
		for (int i = 1; i <= 6; i++)
			for (int j = 1; j <= 6; j++)
				if (i != 6 || j != 4)
					Scene.Obj("plane" + i + j, 0.7f * j - 3, 3 - 0.7f * i, I).AddComponent<Level041plane>().controller = c;
		Trigger(Scene.Obj("plane64", -0.2f, -1.2f, I));
		GameObject tile = GameObject.Find("plane52");
		// The key is made at (-1.6, -0.5), which is plane52's spot (0.7 * 2 - 3, 3 - 0.7 * 5). It
		// then takes plane52's transform as its parent, so it moves with that tile.
		GameObject key = Scene.Item("key", -1.6f, -0.5f, door, "openDoor");
		key.transform.parent = tile.transform;
		key.transform.localScale = new Vector3(0.3f, 0.3f, 1);
		key.GetComponent<Entity>().clickToPickUp = false;
		key.AddComponent<KeyLevel041>().parentObj = tile;
		// Tapping plane61, three columns from the hole, must play the error sound.
		Scene.Tap(GameObject.Find("plane61"));
		Assert.True(c.errorAud.isPlaying);
		// Taps are spaced 0.3 s apart. Afterwards plane52's collider must be off, and the key is
		// used on the door.
		foreach (string n in "63 53 52 62 53 52 54 63 52".Split(' '))
		{
			Scene.Tap(GameObject.Find("plane" + n));
			Scene.Wait(0.3f);
		}
		Scene.Wait(0.5f);
		Assert.False(tile.GetComponent<BoxCollider2D>().enabled);
		Scene.Use(key, door);
		Scene.Leave();
	}

	[Fact]
	public void Room42EachStoneSnapsOnlyOntoItsOwnPlace()
	{
		Scene.Load(42);
		GameObject desk = Scene.Obj("desk", 0, 4.5f, I);
		desk.AddComponent<Level042Controller>();
		GameObject[] stones = new GameObject[8];
		// Places stoun1_ to stoun7_ are triggers at y 2 with x = 1.6 * k - 6.4, from -4.8 to 4.8.
		// Stone k starts 4 units under its place, and stones[0] is unused.
		for (int k = 1; k <= 7; k++)
		{
			Trigger(Scene.Obj("stoun" + k + "_", 1.6f * k - 6.4f, 2, I));
			stones[k] = Scene.Obj("stoun" + k, 1.6f * k - 6.4f, -2, I);
			stones[k].AddComponent<DragObject>();
			stones[k].AddComponent<StounLevel042>().desk = desk;
		}
		Vector3 start = stones[1].transform.position;
		// Stone 1 dropped on stone 2's place at x -3.2 must be back at its start after 0.4 s.
		Scene.Drag(stones[1], -3.2f, 2);
		Scene.Wait(0.4f);
		Assert.Equal(start, stones[1].transform.position);
		// Each stone is dropped on its own place; the seventh must end parented to the desk.
		for (int k = 1; k <= 7; k++)
			Scene.Drag(stones[k], 1.6f * k - 6.4f, 2);
		Assert.Equal(desk.transform, stones[7].transform.parent);
		Scene.Wait(0.5f);
		Scene.Leave();
	}

	[Fact]
	public void Room43TheScrambledPuzzleSlidBackInOrderOpensTheExit()
	{
		Scene.Load(43);
		GameObject desk = Scene.Obj("desk", -6, 3);
		GameObject button = Scene.Obj("button", 5, 3, I);
		button.AddComponent<ButtonLevel043>().clickAudio = Scene.Sound();
		Level043Controller c = I.AddComponent<Level043Controller>();
		c.errorAud = Scene.Sound();
		c.arrObj = new GameObject[15];
		for (int k = 0; k < 15; k++)
		{
			// Names give row then column, so k = 7 is plane32. x = 1.23 * (k % 3) - 1.23 gives
			// -1.23, 0 and 1.23, and the rows step down 1.11 from y 2.2.
			c.arrObj[k] = Scene.Obj("plane" + (k / 3 + 1) + (k % 3 + 1), 1.23f * (k % 3) - 1.23f, 2.2f - 1.11f * (k / 3), I);
			// arrObj[0] gets no Level043Plane, and its collider is turned off below.
			if (k > 0)
				c.arrObj[k].AddComponent<Level043Plane>().controller = c;
		}
		c.arrObj[0].GetComponent<BoxCollider2D>().enabled = false;
		// The button tap must send show as the desk's first Animator trigger.
		Scene.Tap(button);
		Assert.Equal("show", desk.GetComponent<Animator>().triggers[0]);
		Scene.Wait(1);
		// Tapping arrObj[12] first must play the error sound.
		Scene.Tap(c.arrObj[12]);
		Assert.True(c.errorAud.isPlaying);
		foreach (int k in new[] { 6, 7, 11, 14, 13, 10, 9, 6, 7, 8, 5, 4, 1 })
		{
			Scene.Tap(c.arrObj[k]);
			Scene.Wait(0.3f);
		}
		// The exit must still be shut right after the last slide; the test then waits 0.8 s.
		Assert.False(Scene.Opened);
		Scene.Wait(0.8f);
		Scene.Leave();
	}

	[Fact]
	public void Room44TheCobraCatchesTheEagleOnlyOverTheMiddle()
	{
		Scene.Load(44);
		Level044Controller c = I.AddComponent<Level044Controller>();
		c.eagleAudio = c.snakeAudio = Scene.Sound();
		c.cobra = Scene.Obj("cobra", 0, -3, I);
		c.eagle = Scene.Obj("eagle", 3, 2, I);
		c.top = Scene.Obj("top", 0, -1, I);
		Scene.Step();
		// With the eagle at x 3, attackTop must leave the cobra back at (0, -3, 0) within 0.4 s
		// and top still active. The second attack comes after the eagle is moved to x 0.3.
		c.attackTop();
		Scene.Wait(0.4f);
		Assert.Equal(new Vector3(0, -3, 0), c.cobra.transform.position);
		Assert.True(c.top.activeSelf);
		c.eagle.transform.position = new Vector3(0.3f, 2, 0);
		c.attackTop();
		Scene.Wait(0.7f);
		Scene.Leave();
	}

	[Fact]
	public void Room45TheWebsGoOnlyOnceTheSpiderIsKilled()
	{
		Scene.Load(45);
		Level045Controller c = I.AddComponent<Level045Controller>();
		c.spider = Scene.Obj("spider", 0, 2, I);
		c.blood = Scene.Obj("blood", -6, 3, I);
		c.bloom = Scene.Obj("bloom", 6, 3, I);
		c.web1 = Scene.Obj("web1", -3, 0, I);
		c.web2 = Scene.Obj("web2", 0, 0, I);
		c.web3 = Scene.Obj("web3", 3, 0, I);
		Scene.Step();
		// Two web1_remove calls before killSpider, then one after it, must still leave web1
		// active; each web is then cleared with two calls.
		c.web1_remove();
		c.web1_remove();
		c.killSpider();
		c.web1_remove();
		Assert.True(c.web1.activeSelf);
		c.web1_remove();
		c.web2_remove();
		c.web2_remove();
		c.web3_remove();
		c.web3_remove();
		Scene.Wait(0.6f);
		Scene.Leave();
	}

	[Fact]
	public void Room46TheBallRollsIntoTheHoleThenToTheEnd()
	{
		Scene.Load(46);
		Scene.Obj("plane", 0, 4);
		GameObject hole = Trigger(Scene.Obj("hole", -2, 0, I));
		Trigger(Scene.Obj("End", 3, 0, I));
		GameObject ball = Scene.Obj("ball", 0, 0, I);
		ball.AddComponent<Rigidbody2D>();
		BollLevel046 b = ball.AddComponent<BollLevel046>();
		b.restartAudio = b.magicAudio = b.woterAudio = Scene.Sound();
		// A tilt of (-0.2, 0) must bring the ball from (0, 0) exactly onto the hole at (-2, 0)
		// within 1.2 s. A tilt of (1, 0) must then put it exactly on End at (3, 0, 0) within 1.5
		// s.
		Scene.Tilt(-0.2f, 0);
		Scene.Wait(1.2f);
		Assert.Equal(hole.transform.position, ball.transform.position);
		Scene.Tilt(1, 0);
		Scene.Wait(1.5f);
		Assert.Equal(new Vector3(3, 0, 0), ball.transform.position);
		Scene.Wait(2);
		Scene.Leave();
	}

	[Fact]
	public void Room47AWrongBellResetsThePassword()
	{
		Scene.Load(47);
		// Room 47 is driven by Level024Controller with the password 213 and by BellLevel047 bells.
		Level024Controller c = I.AddComponent<Level024Controller>();
		c.password = "213";
		c.errorAudio = Scene.Sound();
		GameObject[] bells = new GameObject[4];
		// bells[0] is unused; bells 1 to 3 at x -2, 0 and 2 carry the values 1, 2 and 3.
		for (int i = 1; i <= 3; i++)
		{
			bells[i] = Scene.Obj("bell" + i, 2 * i - 4, 1, I);
			bells[i].AddComponent<BellLevel047>().value = i.ToString();
		}
		// Bell 1 first is wrong against 213, so the error sound plays. Bells 2 and 1 still leave
		// the exit shut until bell 3.
		Scene.Tap(bells[1]);
		Assert.True(c.errorAudio.isPlaying);
		Scene.Tap(bells[2]);
		Scene.Tap(bells[1]);
		Assert.False(Scene.Opened);
		Scene.Tap(bells[3]);
		Scene.Leave();
	}

	[Fact]
	public void Room48TheMummyGivesWayToTheCobraThatLeaves()
	{
		Scene.Load(48);
		Level048Listener l = I.AddComponent<Level048Listener>();
		l.mummy = Scene.Obj("mummy", 0, 0, I);
		l.hand1 = Scene.Obj("hand1", -1, 0, I);
		l.hand2 = Scene.Obj("hand2", 1, 0, I);
		l.cobra = Off(Scene.Obj("cobra", 2, -2, I));
		// cobraAudio and audioKnut share one source.
		l.cobraAudio = l.audioKnut = Scene.Sound();
		Scene.Step();
		// hideMummy must hide the mummy and show the cobra within 0.6 s; after removeCobra the
		// exit must stay shut for 0.4 s.
		l.hideMummy();
		Scene.Wait(0.6f);
		Assert.False(l.mummy.activeSelf);
		Assert.True(l.cobra.activeSelf);
		l.removeCobra();
		Scene.Wait(0.4f);
		Assert.False(Scene.Opened);
		Scene.Wait(0.2f);
		Scene.Leave();
	}
}
