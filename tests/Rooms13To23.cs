/*
 * Each fact plays one of rooms 13 to 23 by building its objects, wiring them into the room
 * components, and driving drags, tilts, taps and item uses through the Scene helper. Most facts
 * first try a step out of order and assert that nothing happens, then finish the room and call
 * Leave. Room 20 fills its controller's fields by reflection rather than by name.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class Rooms13To23
{
	/// <summary>
	/// Creates an object at (x, -3) and deactivates it at once; the object is not parented under
	/// Items.
	/// </summary>
	static GameObject Off(string name, float x = 0)
	{
		GameObject go = Scene.Obj(name, x, -3);
		go.SetActive(false);
		return go;
	}

	static BoxCollider2D Box(GameObject go) => go.GetComponent<BoxCollider2D>();

	[Fact]
	public void Room13TheTurnedRoundFreesTheBatAndTheThirdBlowBreaksTheDesk()
	{
		Scene.Load(13);
		Level013Listener l = Scene.Items.AddComponent<Level013Listener>();
		GameObject round = Scene.Obj("round", 0, 0, Scene.Items);
		round.AddComponent<RoundDrag013>().bat = l.bat = Scene.Obj("bat", 2, 2, Scene.Items);
		l.sword = Scene.Obj("sword", -2, 2, Scene.Items);
		l.man = Scene.Obj("man", -3, 0, Scene.Items);
		l.desk = Scene.Obj("desk", 3, 0, Scene.Items);
		Box(l.bat).enabled = Box(l.sword).enabled = false;
		// Dragging the round to x 5 must enable the bat's collider.
		Scene.Drag(round, 5, 0);
		Assert.True(Box(l.bat).enabled);
		// The sword's collider stays off across all three sword_attac calls, and afterwards the
		// man's collider is off.
		for (int i = 0; i < 3; i++)
		{
			Assert.False(Box(l.sword).enabled);
			l.sword_attac();
		}
		Assert.False(Box(l.man).enabled);
		// Three desk_attac calls, then the exit opens within 0.6 s.
		for (int i = 0; i < 3; i++)
			l.desk_attac();
		Scene.Wait(0.6f);
		Scene.Leave();
	}

	[Fact]
	public void Room14TheClearedGrassTakesTheItemsAndThePanGoesToTheMan()
	{
		Scene.Load(14);
		GameObject grass = Scene.Obj("grass", 0, 1, Scene.Items);
		GrassLevel014 g = grass.AddComponent<GrassLevel014>();
		g.sand = new GameObject("sand");
		g.tree2 = Off("tree2");
		g.stoun2 = Off("stoun2");
		g.fire = Off("fire");
		g.ears = Off("ears");
		g.pan3 = Off("pan3");
		g.par = Off("par");
		g.par.AddComponent<TweenColor>().enabled = false;
		g.man = Scene.Obj("man", 3, 0, grass);
		Box(g.man).enabled = false;
		g.pan2 = Scene.Item("pan2", 3, -2, g.man, "showPan3");
		g.pan2.SetActive(false);
		g.pan2.GetComponent<Entity>().clickToPickUp = false;
		GameObject tree = Scene.Item("tree", -3, -3, grass, "showTree2");
		// The grass has not been cleared yet, so the tree is refused and tree2 stays inactive.
		Scene.Use(tree, grass);
		Assert.False(g.tree2.activeSelf);
		// Five drags over the grass come before the second use of the tree.
		for (int i = 0; i < 5; i++)
			Scene.Drag(grass, 1, 1);
		Scene.Use(tree, grass);
		// Each name gives an item whose message is "show" plus that name, for example "showFire".
		foreach (string m in new[] { "Stoun2", "Pan2", "Fire", "Ears" })
			Scene.Use(Scene.Item(m, -3, -3, grass, "show" + m), grass);
		Scene.Use(g.pan2, g.man);
		Assert.True(g.pan3.activeSelf);
		Scene.Wait(0.6f);
		Scene.Leave();
	}

	[Fact]
	public void Room15TheHoneyPotWaitsForTheBurntFlyThenTheBearGoes()
	{
		Scene.Load(15);
		GameObject bear = Scene.Obj("bear", -2, 0, Scene.Items);
		Bear_level015 b = bear.AddComponent<Bear_level015>();
		b.bear2 = Off("bear2");
		GameObject fly = Scene.Obj("fly", 0, 2, Scene.Items);
		MuskaLevel015 m = fly.AddComponent<MuskaLevel015>();
		m.fire = Off("fire");
		fly.AddComponent<TweenColor>().enabled = false;
		m.fire.AddComponent<TweenColor>().enabled = false;
		GameObject pot = Scene.Obj("pot3", 2, 0, Scene.Items);
		Pot3_level015 p = pot.AddComponent<Pot3_level015>();
		p.muska = fly;
		p.honey = Scene.Obj("honey", 2, 2);
		GameObject item = Scene.Item("pot", -3, -3, pot, "ShowPot3");
		Scene.Tap(bear);
		Assert.Contains("bear_roar", bear.GetComponent<Animator>().triggers);
		// The fly is still there, so the pot is refused and the item stays active.
		Scene.Use(item, pot);
		Assert.True(item.activeSelf);
		// Once HideBeaz has run and 2.1 s have passed, the same use takes the honey away.
		m.HideBeaz();
		Scene.Wait(2.1f);
		Scene.Use(item, pot);
		Assert.False(p.honey.activeSelf);
		b.showBear2();
		Scene.Wait(0.6f);
		Scene.Leave();
	}

	[Fact]
	public void Room16TheTiltedPailCatchesThirtyEggsAndAMissCountsDown()
	{
		Scene.Load(16);
		foreach (string c in new[] { "L", "R", "C" })
			Scene.Obj("chicken_" + c);
		Transform egg = Scene.Obj("egg", 0, 3).transform;
		egg.gameObject.AddComponent<EggLevel016>();
		PailLevel016 pail = Scene.Obj("pail", 0, -1).AddComponent<PailLevel016>();
		// The label object is created inside the assignment, and its UILabel is kept for the text
		// checks.
		UILabel label = (pail.label = new GameObject("label")).AddComponent<UILabel>();
		// Each tilt steers by the egg's x offset from the pail; the loops stop on the egg count
		// and are capped so that a failure ends instead of looping forever.
		for (int i = 0; i < 999 && pail.eggCount < 1; i++)
			Scene.Tilt(egg.position.x - pail.transform.position.x, 0);
		// Tilting away from the egg until the count drops back to 0 must leave the label reading
		// "30/00".
		for (int i = 0; i < 999 && pail.eggCount > 0; i++)
			Scene.Tilt(egg.position.x > 0 ? -1 : 1, 0);
		Assert.Equal("30/00", label.text);
		// The larger cap leaves room for thirty catches; at 30 the label reads "30/30" and the egg
		// is inactive.
		for (int i = 0; i < 99999 && pail.eggCount < 30; i++)
			Scene.Tilt(egg.position.x - pail.transform.position.x, 0);
		Assert.Equal("30/30", label.text);
		Assert.False(egg.gameObject.activeSelf);
		Scene.Wait(0.6f);
		Scene.Leave();
	}

	[Fact]
	public void Room17TheBellRisesOnlyWithThePulledRopeAndFreesTheKey()
	{
		Scene.Load(17);
		GameObject bell = Scene.Obj("bell", 1, 0), rope = Scene.Obj("rope", 3, 3.5f, Scene.Items);
		GameObject wheel = Scene.Obj("wheel", -3, -2), lk = Scene.Obj("lock", 3, -2);
		bell.AddComponent<BellLevel017>();
		rope.AddComponent<RopeLevel017>();
		rope.AddComponent<DragObject>();
		RoundLevel017 r = wheel.AddComponent<RoundLevel017>();
		r.ball = bell;
		r.rope = rope;
		lk.AddComponent<LockLevel017>();
		GameObject key = Scene.Item("key", -1, 2, lk, "openLock");
		Box(key).enabled = false;
		Scene.Tilt(1, 0);
		Scene.Wait(1);
		// Turning the wheel before the rope is pulled must leave the bell at y 0.
		Scene.Drag(wheel, -1, -2);
		Assert.Equal(0f, bell.transform.position.y);
		// After the rope is dragged down to y 2, the same wheel drag enables the key's collider.
		Scene.Drag(rope, 3, 2);
		Scene.Drag(wheel, -1, -2);
		Assert.True(Box(key).enabled);
		Scene.Use(key, lk);
		Scene.Wait(0.6f);
		Scene.Leave();
	}

	[Fact]
	public void Room18FourBlackInARowBeatThePhoneAndAnEarlyTouchIsLost()
	{
		Scene.Load(18);
		Level018Controller c = Scene.Items.AddComponent<Level018Controller>();
		c.arrCounter = new GameObject[16];
		CounterLevel018[] k = new CounterLevel018[16];
		for (int i = 0; i < 16; i++)
		{
			// x is i % 4 - 1.5 and y is 1.5 - i / 4 with integer division, giving a 4 by 4 grid;
			// cell 13 sits at (-0.5, -1.5).
			c.arrCounter[i] = Scene.Obj("cell", i % 4 - 1.5f, 1.5f - i / 4, Scene.Items);
			k[i] = c.arrCounter[i].AddComponent<CounterLevel018>();
			k[i].white = Off("white");
			k[i].black = Off("black");
		}
		// Three rounds tap 12, 14 and 15 in turn, each followed at once by a tap on 13 and a 1.1 s
		// wait.
		foreach (int i in new[] { 12, 14, 15 })
		{
			Scene.Tap(c.arrCounter[i]);
			Scene.Tap(c.arrCounter[13]);
			Scene.Wait(1.1f);
		}
		// Those early taps leave cell 13 inactive and cell 5 white; the last tap on 13 then
		// finishes the room.
		Assert.False(k[13].isActive());
		Assert.True(k[5].isWhite());
		Scene.Tap(c.arrCounter[13]);
		Scene.Wait(0.6f);
		Scene.Leave();
	}

	[Fact]
	public void Room19TheFourStonesMoveToTheThirdPoleNeverBigOnSmall()
	{
		Scene.Load(19);
		Level019Controller c = Scene.Items.AddComponent<Level019Controller>();
		c.tree1 = Scene.Obj("tree1", -2, 3);
		c.tree2 = Scene.Obj("tree2", 0, 3);
		c.tree3 = Scene.Obj("tree3", 2, 3);
		GameObject[] s = new GameObject[5];
		for (int i = 1; i <= 4; i++)
		{
			// Stone i starts at x -2 at height arrPosition[4 - i], and only stone 1 starts with
			// its collider on.
			s[i] = Scene.Obj("s" + i, -2, c.arrPosition[4 - i], Scene.Items);
			s[i].AddComponent<StounLevel019>().size = i;
			Box(s[i]).enabled = i == 1;
		}
		c.s1 = s[1];
		c.s2 = s[2];
		c.s3 = s[3];
		c.s4 = s[4];
		void move(int n, float to)
		{
			Scene.Drag(s[n], to, 0);
			Scene.Wait(0.3f);
		}
		void hanoi(int n, float from, float to, float via)
		{
			if (n == 0)
				return;
			hanoi(n - 1, from, via, to);
			move(n, to);
			hanoi(n - 1, via, to, from);
		}
		move(1, 0);
		move(2, 0);
		// Stone 2 may not go onto the pole that holds stone 1, so it stays at x -2.
		Assert.Equal(new Vector3(-2, -1.05f, 0), s[2].transform.position);
		move(1, -2);
		// Stone 1 is moved back first; hanoi then moves all four stones to x 2 by way of x 0 in
		// 2^4 - 1 = 15 moves.
		hanoi(4, -2, 2, 0);
		Scene.Leave();
	}

	[Fact]
	public void Room20ThePentagonOpensTheExitAndAWrongLineResets()
	{
		Scene.Load(20);
		Level020Controller c = Scene.Items.AddComponent<Level020Controller>();
		int x = -8;
		// Each public field gets a new object at its own x, counting up from -8, so every such
		// field must accept a GameObject or SetValue throws. Fields with two-letter names also get
		// a PointLevel020 with a child dot.
		foreach (FieldInfo f in typeof(Level020Controller).GetFields())
		{
			GameObject o = Scene.Obj(f.Name, x++, 0, Scene.Items);
			f.SetValue(c, o);
			if (f.Name.Length == 2)
				o.AddComponent<PointLevel020>().point2 = Scene.Obj("dot", 0, 1, o);
		}
		// The path 1-2-3-4-5-3 ends on 3, so it plays the error sound and leaves l_12 inactive.
		foreach (char p in "123453")
			Scene.Tap(GameObject.Find("p" + p));
		Assert.True(c.audioError.GetComponent<AudioSource>().isPlaying);
		Assert.False(c.l_12.activeSelf);
		// The path 1-2-3-4-5-1 returns to its start and opens the exit.
		foreach (char p in "123451")
			Scene.Tap(GameObject.Find("p" + p));
		Scene.Wait(0.6f);
		Scene.Leave();
	}

	[Fact]
	public void Room21EachRoundDroppedInTheBoxScoresAPoint()
	{
		Scene.Load(21);
		GameObject box = Scene.Obj("box", 0, 2, Scene.Items);
		Box(box).isTrigger = true;
		BoxLevel021 b = box.AddComponent<BoxLevel021>();
		b.arrPoint = new[] { Off("point1"), Off("point2") };
		b.arrRound = new RoundLevel021[2];
		for (int i = 0; i < 2; i++)
		{
			GameObject r = Scene.Obj("round", 3 * i - 2, -2, Scene.Items);
			r.AddComponent<DragObject>();
			(b.arrRound[i] = r.AddComponent<RoundLevel021>()).box = box;
		}
		// Dropping round 0 at (-2, 0), off the box, must not light the first point.
		Scene.Drag(b.arrRound[0].gameObject, -2, 0);
		Assert.False(b.arrPoint[0].activeSelf);
		foreach (RoundLevel021 r in b.arrRound)
			Scene.Drag(r.gameObject, 0, 2);
		// After both rounds are dropped on the box at (0, 2), the second point is lit.
		Assert.True(b.arrPoint[1].activeSelf);
		Scene.Leave();
	}

	[Fact]
	public void Room22StrikesFellTheRivalAndOnlyABlockStopsHisBlows()
	{
		Scene.Load(22);
		foreach (string n in new[] { "blood", "swordAudio", "swordAudio2" })
			Scene.Obj(n, 0, -4);
		GameObject area = Scene.Obj("area", 0, 3, Scene.Items);
		Level022Controller c = area.AddComponent<Level022Controller>();
		ManLevel022[] m = new ManLevel022[2];
		for (int i = 0; i < 2; i++)
		{
			m[i] = Scene.Obj("man", 2 * i - 1, -1).AddComponent<ManLevel022>();
			m[i].helth = Scene.Obj("helth", 2 * i - 1, -3);
		}
		c.man1 = m[0].gameObject;
		c.man2 = m[1].gameObject;
		// Each of up to 60 rounds drags the area to x -1 and steps up to 200 frames until the
		// rival's animation is "atack". From the second round on, it drags the area to x 1 after
		// 0.2 s. The exit opening ends both loops.
		for (int i = 0; i < 60 && !Scene.Opened; i++)
		{
			Scene.Drag(area, -1, 3);
			for (int t = 0; t < 200 && m[1].currentAnim != "atack" && !Scene.Opened; t++)
				Scene.Step();
			if (i > 0)
			{
				Scene.Wait(0.2f);
				Scene.Drag(area, 1, 3);
			}
			Scene.Wait(1.5f);
		}
		// The first man's helthCount must end at 0.9, compared to three decimal places.
		Assert.Equal(0.9f, m[0].helthCount, 3);
		Scene.Leave();
	}

	[Fact]
	public void Room23TheMagnetOnThePailFishesOutTheKey()
	{
		Scene.Load(23);
		GameObject pail = Scene.Obj("pail", 0, 1, Scene.Items);
		PailLevel023 p = pail.AddComponent<PailLevel023>();
		pail.GetComponent<SpriteRenderer>().enabled = false;
		p.dragAreaFrom = new Vector2(0, -2);
		p.audioWoter = pail.GetComponent<AudioSource>();
		p.magnet = Scene.Obj("magnet", 0, 1, pail);
		p.magnet.GetComponent<SpriteRenderer>().enabled = false;
		p.key = Scene.Obj("key", 3, -2);
		p.key.AddComponent<Key_level023>().pailObj = new[] { pail };
		Entity k = p.key.AddComponent<Entity>();
		k.targets = new[] { Scene.Exit };
		k.messages = new[] { "open" };
		p.key.SetActive(false);
		GameObject magnet = Scene.Item("magnetItem", -3, -3, p.magnet, "showMagnet");
		// While it takes no touch, a drag and release leave it where it is.
		p.isTouch = false;
		Scene.Drag(pail, 0, -3);
		Scene.Wait(0.3f);
		Assert.Equal(new Vector3(0, 1, 0), pail.transform.position);
		p.isTouch = true;
		// With touch back on and the pail shown, a drag down plays the water sound but leaves the
		// key inactive.
		p.showPail();
		Scene.Drag(pail, 0, -3);
		Assert.True(p.audioWoter.isPlaying);
		Assert.False(p.key.activeSelf);
		Scene.Wait(0.3f);
		// With the magnet on the pail, the next drag down brings up the key, which is then tapped
		// and used on the exit.
		Scene.Use(magnet, p.magnet);
		Scene.Drag(pail, 0, -3);
		Scene.Tap(p.key);
		Scene.Wait(1);
		Assert.False(pail.activeSelf);
		Scene.Use(p.key, Scene.Exit);
		Scene.Leave();
	}
}
