/*
 * Plays rooms 25 to 36 through the Scene helper as xUnit facts. Each fact loads its room, builds
 * the objects the room needs, wires them into the room's controller or component fields, then
 * drives the room with taps, drags, item uses, shakes, tilts and waits. Along the way it asserts
 * on active states, colliders, sprites, audio and Animator triggers. Order and timing carry the
 * checks: each wait brackets the moment a change must have happened, so moving or shortening one
 * changes what the next assert sees. Every fact but room 26's ends with Scene.Leave.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Rooms25To36
{
	[Fact]
	public void Room25FireBurnsOnlyTheBrushesWithBenzine()
	{
		Scene.Load(25);
		Level025Controller c = Scene.Items.AddComponent<Level025Controller>();
		// Five brushes in a row at y 0 with x = 2 * i - 4, so b1 sits at -4 and b5 at 4.
		GameObject[] b = new GameObject[5];
		for (int i = 0; i < 5; i++)
			b[i] = Scene.Obj("b" + (i + 1), 2 * i - 4, 0, Scene.Items);
		(c.b1, c.b2, c.b3, c.b4, c.b5, c.fire) = (b[0], b[1], b[2], b[3], b[4], Scene.Obj("fire"));
		// The saw is made for b5 with the message hideB5 and the match for b1 with b1Fire; the
		// match's Entity gets the longer target list below.
		GameObject saw = Scene.Item("saw", -4, -3, b[4], "hideB5"), match = Scene.Item("match", -2, -3, b[0], "b1Fire");
		c.barel = Scene.Item("barel", 2, -3, b[0], "Benz1");
		Entity barel = c.barel.GetComponent<Entity>(), fire = match.GetComponent<Entity>();
		// One chained assignment turns off both the barrel's click pickup and its BoxCollider2D.
		barel.clickToPickUp = c.barel.GetComponent<BoxCollider2D>().enabled = false;
		// The range b[..4] takes b1 to b4 and leaves b5 to the saw; messages pair with targets by
		// index, so Benz2 and b2Fire both go with b2.
		barel.targets = fire.targets = b[..4];
		barel.messages = new[] { "Benz1", "Benz2", "Benz3", "Benz4" };
		fire.messages = new[] { "b1Fire", "b2Fire", "b3Fire", "b4Fire" };
		// A match on b1 before any benzine has been poured must leave b1's collider on.
		Scene.Use(match, b[0]);
		Assert.True(b[0].GetComponent<BoxCollider2D>().enabled);
		Scene.Use(saw, b[4]);
		Assert.False(saw.activeSelf);
		// The outer loop runs the barrel over all four brushes before the match touches any, so
		// each brush has benzine before it is lit.
		foreach (GameObject item in new[] { c.barel, match })
			for (int i = 0; i < 4; i++)
				Scene.Use(item, b[i]);
		Scene.Wait(1);
		Scene.Leave();
	}

	[Fact]
	public void Room26TheBottleBreaksOnTheStoneAndItsPartBurnsTheGrassUnderTheSun()
	{
		Scene.Load(26);
		Scene.Obj("glass_break_audio");
		// The stone is a trigger straight under the bottle at x -3, and the sun a trigger at (4,
		// 3), the spot the part is later held on.
		Scene.Obj("stone", -3, -2).GetComponent<BoxCollider2D>().isTrigger = true;
		Scene.Obj("sun", 4, 3).GetComponent<BoxCollider2D>().isTrigger = true;
		GameObject bottle = Scene.Obj("bottle", -3, 0.5f, Scene.Items), part = Scene.Obj("part", 2, -2, Scene.Items);
		BotlParthLevel026 glass = part.AddComponent<BotlParthLevel026>();
		(glass.sun2, glass.par, glass.flame, glass.ash, glass.grass) = (Scene.Obj("sun2"), Scene.Obj("par"), Scene.Obj("flame"), Scene.Obj("ash"), Scene.Obj("grass"));
		glass.par.AddComponent<ParLevel026>();
		// These four start inactive, so any assert below that finds one active shows that the room
		// turned it on.
		foreach (GameObject hidden in new[] { part, glass.sun2, glass.flame, glass.ash })
			hidden.SetActive(false);
		part.AddComponent<DragObject>();
		bottle.AddComponent<BottleLevel026>().part = part;
		// The bottle must be gone 0.2 s after a tap.
		Scene.Tap(bottle);
		Scene.Wait(0.2f);
		Assert.False(bottle.activeSelf);
		// A hold on the part and then a hold on the sun drag the part onto the sun and keep it
		// pressed there.
		Scene.Hold(part.transform.position);
		Scene.Hold(new Vector3(4, 3));
		Scene.Wait(2);
		// After 2 s held on the sun, sun2 must show; letting go must hide it again within 0.2 s.
		Assert.True(glass.sun2.activeSelf);
		Scene.Up();
		Scene.Wait(0.2f);
		Assert.False(glass.sun2.activeSelf);
		Scene.Hold(part.transform.position);
		Scene.Hold(new Vector3(4, 3));
		// On the second hold the ash must appear between 3 and 4.1 s after the part reaches the
		// sun, not before.
		Scene.Wait(3);
		Assert.False(glass.ash.activeSelf);
		Scene.Wait(1.1f);
		Assert.True(glass.ash.activeSelf);
	}

	[Fact]
	public void Room27TheRolledAndDressedSnowmanGivesTheKey()
	{
		Scene.Load(27);
		Level027Controller c = Scene.Items.AddComponent<Level027Controller>();
		GameObject snow = Scene.Obj("snow", 0, -3, Scene.Items), man = Scene.Obj("man", -3, 1, Scene.Items);
		SnowLevel027 s = c.snow = snow.AddComponent<SnowLevel027>();
		s.speed = 0.2f;
		GameObject[] r = new GameObject[3], balls = new GameObject[3];
		// Three slots r0 to r2 sit at x -3 and y 0, 1, 2, made with man as the fourth argument;
		// each gets a ball at (3, -1) carrying showRound1 to showRound3. The balls start inactive
		// at half scale, and every slot and ball collider starts off.
		for (int i = 0; i < 3; i++)
		{
			r[i] = Scene.Obj("r" + i, -3, i, man);
			balls[i] = Scene.Item("ball" + i, 3, -1, r[i], "showRound" + (i + 1));
			balls[i].transform.localScale = new Vector3(0.5f, 0.5f, 1);
			balls[i].SetActive(false);
			r[i].GetComponent<SpriteRenderer>().enabled = false;
			r[i].GetComponent<BoxCollider2D>().enabled = balls[i].GetComponent<BoxCollider2D>().enabled = false;
		}
		(c.round1, c.round2, c.round3, s.r1, s.r2, s.r3) = (r[0], r[1], r[2], r[0], r[1], r[2]);
		(s.round1, s.round2, s.round3) = (balls[0], balls[1], balls[2]);
		string[] dress = { "Carrot", "Hat", "Hand1", "Hand2", "Stoun", "Scarf" };
		for (int i = 0; i < 6; i++)
		{
			string n = dress[i];
			// Dress items line up at y 3 with x = 2 * i - 5, from -5 to 5; each hidden copy has
			// the item's name and sits at (-3, 0).
			GameObject item = Scene.Item(n, 2 * i - 5, 3, man, "show" + n), shown = Scene.Obj(n, -3, 0, man);
			item.GetComponent<BoxCollider2D>().enabled = false;
			shown.SetActive(false);
			// Fields are found by reflection from the item name: Carrot fills carrotEnt with the
			// item and carrot with the hidden copy, and Hand1 fills hand1Ent and hand1. GetField
			// sees only public fields and returns null for a missing name, so SetValue would then
			// throw.
			typeof(Level027Controller).GetField(n.ToLower() + "Ent").SetValue(c, item);
			typeof(Level027Controller).GetField(n.ToLower()).SetValue(c, shown);
		}
		c.key = Scene.Item("key", 5, 0, Scene.Items, "openDoor");
		c.key.AddComponent<KeyLevel027>().snowMan = man;
		c.key.SetActive(false);
		// Each round drags the snow to (3, -3) and then uses that round's ball on its slot; after
		// the third round the snow must be inactive.
		for (int i = 0; i < 3; i++)
		{
			Scene.Drag(snow, 3, -3);
			Scene.Use(balls[i], r[i]);
		}
		Assert.False(snow.activeSelf);
		// Each dress item is looked up by name and used on the man, in array order.
		foreach (string n in dress)
			Scene.Use(GameObject.Find(n), man);
		// The key is tapped, then used on Scene.Items with its openDoor message.
		Scene.Tap(c.key);
		Scene.Use(c.key, Scene.Items);
		Scene.Leave();
	}

	[Fact]
	public void Room28TheFirstVariantTouchedLocksBothAndTheAnswerOpensTheExit()
	{
		Scene.Load(28);
		Level028Controller c = Scene.Items.AddComponent<Level028Controller>();
		(c.math, c.math2) = (Scene.Obj("math", -2, 2, Scene.Items), Scene.Obj("math2", 2, 2, Scene.Items));
		GameObject v1 = Scene.Obj("variant1", -2, -2, Scene.Items), v2 = Scene.Obj("variant2", 2, -2, Scene.Items);
		// Both variants get the same obj1 and obj2, so either one can reach the pair.
		foreach (GameObject v in new[] { v1, v2 })
		{
			DisableOtherVariant028 variant = v.AddComponent<DisableOtherVariant028>();
			(variant.obj1, variant.obj2) = (v1, v2);
		}
		// Tapping the second variant must disable both colliders, not only the other variant's.
		Scene.Tap(v2);
		Assert.False(v1.GetComponent<BoxCollider2D>().enabled || v2.GetComponent<BoxCollider2D>().enabled);
		// showMath2 is called directly and must turn math2's sprite on.
		c.showMath2();
		Assert.True(c.math2.GetComponent<SpriteRenderer>().enabled);
		// The exit must still be shut at 1.9 s, and by 2.1 s the Items Animator must have received
		// exactly show then hide, in that order.
		Scene.Wait(1.9f);
		Assert.False(Scene.Opened);
		Scene.Wait(0.2f);
		Assert.Equal(new[] { "show", "hide" }, Scene.Items.GetComponent<Animator>().triggers);
		Scene.Leave();
	}

	[Fact]
	public void Room29ThreeBlowsOfThePickOnTheEarthLightTheLamps()
	{
		Scene.Load(29);
		Level029Controller c = Scene.Items.AddComponent<Level029Controller>();
		c.eath = Scene.Obj("eath", 0, -2, Scene.Items);
		(c.woter, c.woter2, c.round, c.lamp1, c.lamp2) = (Scene.Obj("woter"), Scene.Obj("woter2"), Scene.Obj("round"), Scene.Obj("lamp1"), Scene.Obj("lamp2"));
		c.lamp1.SetActive(false);
		c.lamp2.SetActive(false);
		// The pick is named kirc and carries tiltEath for the earth.
		GameObject pick = Scene.Item("kirc", 3, -3, c.eath, "tiltEath");
		// lamp1 must stay inactive before each of the three blows; after the third, lamp2 must be
		// active and the pick gone from the inventory.
		for (int i = 0; i < 3; i++)
		{
			Assert.False(c.lamp1.activeSelf);
			Scene.Use(pick, c.eath);
		}
		Assert.True(c.lamp2.activeSelf && !pick.GetComponent<Entity>().IsInInventory);
		Scene.Wait(1);
		Scene.Leave();
	}

	[Fact]
	public void Room30AWrongLastPointHidesThePointsAndStartsThePasswordAgain()
	{
		Scene.Load(30);
		Level030Controller c = Scene.Items.AddComponent<Level030Controller>();
		(c.password, c.errorAudio) = ("312", Scene.Obj("error", 0, 4).GetComponent<AudioSource>());
		c.points = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// Points at x -2, 0 and 2 hold the values 1, 2 and 3, with their sprites hidden.
			c.points[i] = Scene.Obj("point" + i, 2 * i - 2, -2, Scene.Items);
			c.points[i].AddComponent<PointLevel030>().value = (i + 1).ToString();
			c.points[i].GetComponent<SpriteRenderer>().enabled = false;
		}
		// Indices 2, 0, 2 tap the values 3, 1, 3. The last differs from the 2 in password 312, so
		// the error sound plays and every point sprite is off again; indices 2, 0, 1 then give 3,
		// 1, 2.
		foreach (int i in new[] { 2, 0, 2 })
			Scene.Tap(c.points[i]);
		Assert.True(c.errorAudio.isPlaying);
		Assert.DoesNotContain(c.points, p => p.GetComponent<SpriteRenderer>().enabled);
		foreach (int i in new[] { 2, 0, 1 })
			Scene.Tap(c.points[i]);
		Scene.Wait(1);
		Scene.Leave();
	}

	[Fact]
	public void Room31SwipesSpellThePasswordAndAWrongOneStartsAgain()
	{
		Scene.Load(31);
		GameObject pad = Scene.Obj("pad", -3, 0, Scene.Items);
		Level031Controller c = pad.AddComponent<Level031Controller>();
		(c.password, c.errorAudio) = ("rw", Scene.Obj("error", 0, 4).GetComponent<AudioSource>());
		c.arrPoint = new[] { Scene.Obj("point1"), Scene.Obj("point2") };
		// A drag to (-2, 0), one unit right of where the pad was made, must light the first point.
		// The drag ending at (-3, 1) is wrong, so the error sound plays and the first point goes
		// dark.
		Scene.Drag(pad, -2, 0);
		Assert.True(c.arrPoint[0].activeSelf);
		Scene.Drag(pad, -3, 1);
		Assert.True(c.errorAudio.isPlaying);
		Assert.False(c.arrPoint[0].activeSelf);
		// Two more drags, to (-2, 0) and then to (-4, -1), must light the second point.
		Scene.Drag(pad, -2, 0);
		Scene.Drag(pad, -4, -1);
		Assert.True(c.arrPoint[1].activeSelf);
		Scene.Wait(1);
		Scene.Leave();
	}

	[Fact]
	public void Room32TheShipIsBuiltWithTheShakenToolAndSailsOff()
	{
		Scene.Load(32);
		Level032Controller c = Scene.Items.AddComponent<Level032Controller>();
		(c.ship2, c.ship3, c.tool) = (Scene.Obj("ship2", -3, 2, Scene.Items), Scene.Obj("ship3", -3, 2, Scene.Items), Scene.Obj("tool", 5, 3, Scene.Items));
		c.ship2.GetComponent<BoxCollider2D>().enabled = c.ship2.GetComponent<SpriteRenderer>().enabled = false;
		c.ship3.SetActive(false);
		Scene.Obj("desk", 3, -2, Scene.Items).AddComponent<DeskLevel032>().ship2 = c.ship2;
		// The shake listener starts disabled, with the message showTool.
		ShakeListener shake = c.tool.AddComponent<ShakeListener>();
		(shake.message, shake.enabled) = ("showTool", false);
		c.tool.AddComponent<Entity>().targets = new[] { c.ship2 };
		c.tool.GetComponent<Entity>().messages = new[] { "showShip3" };
		GameObject sail = Scene.Item("sail", -5, -3, c.ship2, "showShip2"), ship4 = Scene.Obj("ship4", 2, 2, Scene.Items);
		Ship4Level032 ship = ship4.AddComponent<Ship4Level032>();
		(ship.ship3, ship.slashAudio) = (c.ship3, ship4.GetComponent<AudioSource>());
		// Using the sail before the desk is tapped must leave ship2 hidden; the sail is used again
		// after the desk tap.
		Scene.Use(sail, c.ship2);
		Assert.False(c.ship2.GetComponent<SpriteRenderer>().enabled);
		Scene.Tap(GameObject.Find("desk"));
		Scene.Use(sail, c.ship2);
		// After a shake and 0.5 s the tool must stand at exactly x -1.38, a float compared without
		// tolerance.
		Scene.Shake();
		Scene.Wait(0.5f);
		Assert.Equal(-1.38f, c.tool.transform.position.x);
		// The tool used on ship2 sends showShip3, which must make ship3 active.
		Scene.Use(c.tool, c.ship2);
		Assert.True(c.ship3.activeSelf);
		Scene.Drag(ship4, 4, 2);
		Scene.Wait(1);
		Scene.Leave();
	}

	[Fact]
	public void Room33EachDeskTurnsToItsKeyLetter()
	{
		Scene.Load(33);
		Level033Controller c = Scene.Items.AddComponent<Level033Controller>();
		c.arrKey = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			c.arrKey[i] = Scene.Obj("desk" + i, 4 * i - 2, -2, Scene.Items);
			DeskLevel033 desk = c.arrKey[i].AddComponent<DeskLevel033>();
			(desk.key, desk.alfabet) = ("AB"[i].ToString(), new[] { new GameObject("A"), new GameObject("B") });
		}
		// After one tap on each desk the exit must still be shut a second later; one more tap on
		// the second desk comes before leaving.
		Scene.Tap(c.arrKey[0]);
		Scene.Tap(c.arrKey[1]);
		Scene.Wait(1);
		Assert.False(Scene.Opened);
		Scene.Tap(c.arrKey[1]);
		Scene.Wait(1);
		Scene.Leave();
	}

	[Fact]
	public void Room34EachMessageDroppedOnItsOwnTargetGoes()
	{
		Scene.Load(34);
		Scene.Items.AddComponent<Level034Controller>();
		GameObject[] m = new GameObject[2], t = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			// Targets sit at (-2, 2) and (2, 2), and each message is a trigger 4 units below its
			// target.
			t[i] = Scene.Obj("target" + i, 4 * i - 2, 2, Scene.Items);
			m[i] = Scene.Obj("message" + i, 4 * i - 2, -2, Scene.Items);
			m[i].GetComponent<BoxCollider2D>().isTrigger = true;
			MessageLevel034 message = m[i].AddComponent<MessageLevel034>();
			(message.targetObg, message.messageAudio) = (t[i], m[i].GetComponent<AudioSource>());
		}
		// message0 dropped on target1's spot must stay active; dropped on its own target at (-2,
		// 2) it must go inactive. message1 then goes onto its own target.
		Scene.Drag(m[0], 2, 2);
		Assert.True(m[0].activeSelf);
		Scene.Drag(m[0], -2, 2);
		Assert.False(m[0].activeSelf);
		Scene.Drag(m[1], 2, 2);
		Scene.Wait(0.5f);
		Scene.Leave();
	}

	[Fact]
	public void Room35TheTiltRollsTheBallToTheFinish()
	{
		Scene.Load(35);
		// The stone at (4, 3) and the finish at (4, -1) are made without the Items argument; the
		// finish lies on the ball's row, y -1.
		Scene.Obj("stoun", 4, 3);
		Scene.Obj("StounFinish", 4, -1);
		GameObject ball = Scene.Obj("ball", -4, -1, Scene.Items);
		ball.GetComponent<BoxCollider2D>().isTrigger = true;
		Rigidbody2D body = ball.AddComponent<Rigidbody2D>();
		ball.AddComponent<RoundLevel035>().speed = 20;
		// After a tilt of (0.5, 0), the ball's y must still be exactly -1 at 1.2 s, and one second
		// later its Rigidbody2D must be kinematic.
		Scene.Tilt(0.5f, 0);
		Scene.Wait(1.2f);
		Assert.Equal(-1, ball.transform.position.y);
		Scene.Wait(1);
		Assert.True(body.isKinematic);
		Scene.Leave();
	}

	[Fact]
	public void Room36TheCrowWithoutTheKeyRestartsAndTheKeyOpensTheDoor()
	{
		// Build loads room 36 fresh, wires the key and three crows at x -3, 0 and 3 with three
		// state objects each, then waits 10.5 s before returning the controller. Each call makes a
		// new room.
		Level036Controller Build()
		{
			Scene.Load(36);
			Level036Controller c = Scene.Items.AddComponent<Level036Controller>();
			c.key = Scene.Obj("key", 0, -3, Scene.Items);
			c.key.AddComponent<KeyLevel036>();
			c.key.AddComponent<Entity>();
			c.arrCrow = new Crow036[3];
			for (int i = 0; i < 3; i++)
			{
				c.arrCrow[i] = Scene.Obj("crow" + i, 3 * i - 3, 2, Scene.Items).AddComponent<Crow036>();
				(c.arrCrow[i].state1, c.arrCrow[i].state2, c.arrCrow[i].state3) = (new GameObject("still"), new GameObject("keyCrow"), new GameObject("fly"));
			}
			Scene.Wait(10.5f);
			return c;
		}
		// The first crow with its collider on is tapped; First throws if no crow has one after the
		// wait.
		Scene.Tap(Build().arrCrow.First(crow => crow.GetComponent<BoxCollider2D>().enabled).gameObject);
		Scene.Wait(0.5f);
		// Half a second after a crow is tapped without the key, no Items object may be found and
		// room 36 must still be the loaded level, so the room restarted.
		Assert.Null(GameObject.Find("Items"));
		Assert.Equal(36, Application.loadedLevel);
		// A second Build gives a fresh room where tapping the key must send the finish trigger;
		// openDoor is then called directly.
		Level036Controller c = Build();
		Scene.Tap(c.key);
		Assert.Contains("finish", Scene.Items.GetComponent<Animator>().triggers);
		c.openDoor();
		Scene.Leave();
	}
}
