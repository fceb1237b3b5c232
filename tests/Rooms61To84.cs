/*
 * Plays rooms 61 to 84, one test per room, each built by hand through the Scene helper. Scene.Load
 * resets the world; the test then adds the level's controller to Scene.Items, wires its fields to
 * objects made by Scene.Obj or Scene.Item, and drives it with taps, drags, holds and item uses.
 * Waits let timed steps run before asserts read controller fields, positions or Scene.Opened.
 * Every test but room 76 ends with Scene.Leave, which asserts the exit's open trigger and that
 * tapping the exit loads the next level. The assembly attribute in Scene.cs keeps these tests from
 * running in parallel on the shared static Scene.
 */
using UnityEngine;
using Xunit;

public class Rooms61To84
{
	[Fact]
	public void Room61SixRocketsOnThePlaneOpenTheExitAndAHitOnTheTankResetsTheStars()
	{
		Scene.Load(61);
		Level061Controller c = Scene.Items.AddComponent<Level061Controller>();
		// The six stars are bare objects with no components; only the array length and their
		// presence are set up.
		c.arrStar = new GameObject[6];
		for (int i = 0; i < 6; i++)
			c.arrStar[i] = new GameObject("star" + i);
		c.errorAudio = Scene.Obj("error").GetComponent<AudioSource>();
		// Items sits at the origin and Obj sets local positions, so these children's world
		// positions equal the numbers given here.
		GameObject tank = Scene.Obj("tank", 0, -3, Scene.Items), plane = Scene.Obj("plane", 3, 2, Scene.Items);
		tank.AddComponent<TankLevel061>();
		tank.AddComponent<DragObject>().lockY = true;
		plane.GetComponent<BoxCollider2D>().isTrigger = true;
		FireLevel061 fire = Scene.Obj("fire", -6, -3, Scene.Items).AddComponent<FireLevel061>();
		fire.tank = tank;
		fire.gun = new GameObject("gun");
		fire.rocket = Scene.Obj("rocket", 0, 6, Scene.Items);
		fire.rocket.AddComponent<RocketLevel061>();
		PlaneLevel061 p = plane.AddComponent<PlaneLevel061>();
		p.firePlane = Scene.Obj("firePlane", 3, 2);
		p.rocket2 = Scene.Obj("rocket2", 6, 4, Scene.Items);
		Rocket2Level061 r = p.rocket2.AddComponent<Rocket2Level061>();
		r.fire2 = Scene.Obj("fire2", 6, 4);
		p.rocket2.GetComponent<BoxCollider2D>().isTrigger = true;
		r.plane = plane;
		r.tank = tank;
		// Moves the tank from x 0 to x 3, right under the plane at (3, 2).
		Scene.Drag(tank, 3, -3);
		// Eight shots, each followed by 2.1 s. The check at i == 2 runs before the third tap, with
		// the plane moved off x 3; the plane goes back before that tap, leaving six shots (i = 2
		// to 7) with it in place before Leave.
		for (int i = 0; i < 8; i++)
		{
			if (i == 2)
			{
				plane.transform.position = new Vector3(0, 2, 0);
				Scene.Wait(2.1f);
				Assert.Equal(0, c.step);
				Assert.True(c.errorAudio.isPlaying);
				plane.transform.position = new Vector3(3, 2, 0);
			}
			Scene.Tap(fire.gameObject);
			Scene.Wait(2.1f);
		}
		Scene.Leave();
	}

	[Fact]
	public void Room62TurningEachLianaPastItsAngleOpensTheExit()
	{
		Scene.Load(62);
		Scene.Items.AddComponent<Level062Controller>();
		GameObject[] l = new GameObject[4];
		// Index 0 stays null; lianas 1 to 3 sit at x = 3i - 6, i.e. -3, 0 and 3.
		for (int i = 1; i <= 3; i++)
			(l[i] = Scene.Obj("l" + i, 3 * i - 6, 1, Scene.Items)).AddComponent<Liana1>();
		// A small drag of one unit; the liana's collider is expected to stay enabled after it.
		Scene.Drag(l[1], -2, 1);
		Assert.True(l[1].GetComponent<BoxCollider2D>().enabled);
		Scene.Drag(l[1], 3, 1);
		Scene.Drag(l[2], -4, 1);
		// Two lianas turned and one left, so the exit must still be shut.
		Assert.False(Scene.Opened);
		Scene.Drag(l[3], 8, 1);
		Scene.Leave();
	}

	[Fact]
	public void Room63PawnsSwapSidesThroughTheGapAndABlockedPawnStays()
	{
		Scene.Load(63);
		Level063Controller c = Scene.Items.AddComponent<Level063Controller>();
		c.arrCell = new GameObject[7];
		c.arrPawn = new GameObject[6];
		for (int i = 0; i < 7; i++)
			c.arrCell[i] = Scene.Obj("cell" + i, 1.5f * i - 4.5f, -2, Scene.Items);
		for (int i = 0; i < 6; i++)
		{
			// Pawns 0 to 2 take cells 0 to 2 and pawns 3 to 5 take cells 4 to 6, so cell 3 at x 0
			// is the only empty one.
			int cell = i < 3 ? i : i + 1;
			c.arrPawn[i] = Scene.Obj("pawn" + i, 1.5f * cell - 4.5f, 0, Scene.Items);
			PawnLevel063 p = c.arrPawn[i].AddComponent<PawnLevel063>();
			p.pownTipe = i < 3 ? 1 : 2;
			p.currentPos = cell;
		}
		// Pawn 0 at the far left is expected not to move on this tap.
		Scene.Tap(c.arrPawn[0]);
		Scene.Wait(1.1f);
		Assert.Equal(new Vector3(-4.5f, 0, 0), c.arrPawn[0].transform.position);
		// Each digit minus '0' is a pawn index, e.g. '2' taps arrPawn[2]; fifteen taps, 0.5 s
		// apart.
		foreach (char k in "234210345210450")
		{
			Scene.Tap(c.arrPawn[k - '0']);
			Scene.Wait(0.5f);
		}
		Scene.Wait(0.6f);
		Scene.Leave();
	}

	[Fact]
	public void Room64TheRopePulledDownFarEnoughOpensTheDoor()
	{
		Scene.Load(64);
		Level064Controller c = Scene.Items.AddComponent<Level064Controller>();
		c.cat = Scene.Obj("cat", -3, 0, Scene.Items);
		c.cat.SetActive(false);
		GameObject tree = Scene.Obj("tree", 0, 3, Scene.Items);
		c.rope = Scene.Item("rope", -5, -2, tree, "showRope");
		c.rope.GetComponent<Entity>().clickToPickUp = false;
		// The rope item can't be picked up or hit until the controller changes it; activateRopeCat
		// is then called directly instead of through play.
		c.rope.GetComponent<BoxCollider2D>().enabled = false;
		c.rope2 = Scene.Obj("rope2", 0, 1, Scene.Items);
		c.rope2.SetActive(false);
		Rope2Level064 r = c.rope2.AddComponent<Rope2Level064>();
		c.rope2.AddComponent<DragObject>().lockX = true;
		r.door = Scene.Obj("door", 3, 0);
		r.door.SetActive(false);
		c.activateRopeCat();
		Scene.Use(c.rope, tree);
		// rope2 moves only in y here; pulled from 1 to 0.7 it is expected back at (0, 1) after 0.2
		// s, while a pull to 0.4 activates the door.
		Scene.Drag(c.rope2, 0, 0.7f);
		Scene.Wait(0.2f);
		Assert.Equal(new Vector3(0, 1, 0), c.rope2.transform.position);
		Scene.Drag(c.rope2, 0, 0.4f);
		Assert.True(r.door.activeSelf);
		Scene.Leave();
	}

	[Fact]
	public void Room65SwappingCirclesIntoAMagicSquareOpensTheExit()
	{
		Scene.Load(65);
		Level065Controller c = Scene.Obj("desk", 0, 0, Scene.Items).AddComponent<Level065Controller>();
		// The desk's own collider is turned off so touches reach the circles.
		c.GetComponent<BoxCollider2D>().enabled = false;
		int[] n = { 2, 7, 6, 9, 5, 1, 4, 8, 3 };
		c.arrObj = new CircleLevel065[9];
		for (int i = 0; i < 9; i++)
		{
			GameObject o = new GameObject("circle" + n[i]);
			// Row-major 3x3 grid with 1.5 spacing; index 7 lands at (0, -1.5) and index 8 at (1.5,
			// -1.5).
			o.transform.position = new Vector3(1.5f * (i % 3) - 1.5f, 1.5f - 1.5f * (i / 3), 0);
			// Circles are built with new GameObject, not Obj, so they get a trigger circle
			// collider and a sound but no sprite or animator.
			o.AddComponent<CircleCollider2D>().isTrigger = true;
			o.AddComponent<AudioSource>();
			(c.arrObj[i] = o.AddComponent<CircleLevel065>()).number = n[i];
		}
		GameObject a = c.arrObj[7].gameObject;
		// Passed over the circle beside it and let go far from any: it goes back, nothing swaps.
		Scene.Drag(a, -3, -1.5f);
		Assert.Equal(new Vector3(0, -1.5f, 0), a.transform.position);
		// Dropping circle 8 onto circle 3 gives a grid where every row, column and diagonal sums
		// to 15, e.g. middle column 7 + 5 + 3 and diagonal 2 + 5 + 8.
		Scene.Drag(a, 1.5f, -1.5f);
		Scene.Wait(0.6f);
		// Reads slot 7 of arrObj rather than a, so it checks whichever circle that slot now holds.
		Assert.Equal(new Vector3(0, -1.5f, 0), c.arrObj[7].transform.position);
		Scene.Leave();
	}

	[Fact]
	public void Room74ThePailOnTheRopeCarriesWaterFromTheWellToTheTube()
	{
		Scene.Load(74);
		Level074Controller c = Scene.Items.AddComponent<Level074Controller>();
		c.woter = Scene.Obj("woter", 4, 1, Scene.Items);
		c.woter.SetActive(false);
		GameObject pail = Scene.Obj("pail2", 0, 1, Scene.Items);
		PailLevel074 p = pail.AddComponent<PailLevel074>();
		p.colider1 = pail.GetComponent<BoxCollider2D>();
		p.colider2 = pail.AddComponent<BoxCollider2D>();
		// The second collider sits 1.5 units below the pail's own one.
		p.colider2.offset = new Vector2(0, -1.5f);
		p.rope = new GameObject("rope");
		p.audioWoter = new GameObject("water").AddComponent<AudioSource>();
		p.woter = p.audioWoter.gameObject;
		p.woter.SetActive(false);
		Scene.Obj("weel", -3, -3.5f, Scene.Items).GetComponent<BoxCollider2D>().isTrigger = true;
		GameObject tube = Scene.Obj("tube", 4, 1, Scene.Items);
		tube.GetComponent<BoxCollider2D>().isTrigger = true;
		test_tube_Level074 t = tube.AddComponent<test_tube_Level074>();
		t.pail = p;
		t.controller = c;
		GameObject rope = Scene.Item("ropeItem", -5, -2, pail, "showRope");
		// A dip into the well before the rope is used must leave the pail's water hidden.
		Scene.Drag(pail, -3, 1);
		Scene.Wait(0.3f);
		Assert.False(p.woter.activeSelf);
		Scene.Drag(pail, 0, 1);
		Scene.Use(rope, pail);
		Scene.Drag(pail, -3, 1);
		Scene.Wait(0.3f);
		// The tube sits at (4, 1), the same spot as the controller's woter.
		Scene.Drag(pail, 4, 1);
		Scene.Wait(1);
		Scene.Leave();
	}

	[Fact]
	public void Room75TheLeverHeldOnTheTurnedRoundForgesTheSwordThatOpensTheDoor()
	{
		Scene.Load(75);
		LevelController075 c = Scene.Items.AddComponent<LevelController075>();
		c.round = Scene.Obj("round", 0, 0, Scene.Items);
		c.round.GetComponent<SpriteRenderer>().enabled = false;
		c.star5 = new GameObject("star5");
		c.bolt = Scene.Obj("bolt", 0, 2, Scene.Items);
		c.bolt.AddComponent<BoltLevel075>();
		c.bolt.SetActive(false);
		c.sword = Scene.Obj("sword", 3, 3, Scene.Items);
		c.sword.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		c.swordAudio = c.sword.GetComponent<AudioSource>();
		c.cep = Scene.Obj("cep", 5, 0, Scene.Items);
		GameObject lever = Scene.Item("lever", -4, 0, c.cep, "openDoor");
		lever.GetComponent<Entity>().clickToPickUp = false;
		lever.GetComponent<BoxCollider2D>().isTrigger = true;
		lever.AddComponent<Lever075>().sword = c.sword;
		lever.AddComponent<DragObject>();
		GameObject key = Scene.Item("key", -5, -3, c.round, "showBolt");
		// Used before showRound, the key must not activate the bolt.
		Scene.Use(key, c.round);
		Assert.False(c.bolt.activeSelf);
		c.showRound();
		Scene.Use(key, c.round);
		// 310 small moves instead of the default 10 for this drag.
		Scene.Drag(c.bolt, 0, -3, 310);
		Assert.Equal(2, c.step);
		// Pressed on the lever, moved to (0.6, 0) without lifting, held 4.2 s, then released.
		Scene.Hold(lever.transform.position);
		Scene.Hold(new Vector3(0.6f, 0, 0));
		Scene.Wait(4.2f);
		Scene.Up();
		Assert.Equal(3, c.step);
		// Use taps the lever first if it isn't already in the inventory, then drags it to the cep.
		Scene.Use(lever, c.cep);
		Scene.Wait(0.6f);
		Scene.Leave();
	}

	[Fact]
	public void Room76TheCrownInTheBathMeasuresItsWaterAndAStepOutOfOrderDoesNothing()
	{
		Scene.Load(76);
		Level076Controller c = Scene.Items.AddComponent<Level076Controller>();
		GameObject table = Scene.Obj("table", -3, 0, Scene.Items);
		c.probirka2 = Scene.Obj("probirka2", 3, 2, Scene.Items);
		c.vanna2 = Scene.Item("vanna2", 0, 0, c.probirka2, "showWeter2");
		c.vanna2.GetComponent<SpriteRenderer>().enabled = false;
		c.vanna2.GetComponent<Entity>().clickToPickUp = false;
		c.vanna2.AddComponent<VannaLevel076>();
		c.probirka = Scene.Obj("probirka", -3, 2, Scene.Items);
		c.koron = Scene.Obj("koron", 0, 1);
		c.postament = Scene.Obj("postament", 3, 0, Scene.Items);
		c.probirka2Ent = Scene.Item("probirka2Ent", 5, -2, c.postament, "showProbirka2");
		c.probirka2Ent.GetComponent<Entity>().clickToPickUp = false;
		// One object serves as both woterInVanna2 and woter2.
		c.woterInVanna2 = c.woter2 = new GameObject("woter");
		c.label350 = new GameObject("label350");
		foreach (GameObject o in new[] { c.probirka, c.koron, c.probirka2, c.label350 })
			o.SetActive(false);
		GameObject tube = Scene.Item("tube", -5, -2, table, "showProbirka");
		GameObject water = Scene.Item("water", -4, -2, c.probirka, "addVoterInProbirka1");
		GameObject crown = Scene.Item("crown", -3, -3, c.probirka, "showKoron");
		c.showVanna2();
		Scene.Use(tube, table);
		// The crown used before the water leaves step at 2, the value it reached after the tube.
		Scene.Use(crown, c.probirka);
		Assert.Equal(2, c.step);
		Scene.Use(water, c.probirka);
		Scene.Use(crown, c.probirka);
		Scene.Tap(c.vanna2);
		Scene.Use(c.probirka2Ent, c.postament);
		Scene.Use(c.vanna2, c.probirka2);
		Scene.Wait(3.1f);
		// Ends on this assertion; the room is never left.
		Assert.True(c.label350.activeSelf);
	}

	[Fact]
	public void Room77AllNineRoundsOpenTheExitUnlessTheGirlIsKilled()
	{
		Scene.Load(77);
		Level077Controller c = Scene.Items.AddComponent<Level077Controller>();
		c.cryAudio = Scene.Obj("cry").GetComponent<AudioSource>();
		c.arrRound = new GameObject[9];
		for (int i = 0; i < 9; i++)
			c.arrRound[i] = Scene.Obj("round" + i, i - 4, 2, Scene.Items);
		for (int i = 0; i < 17; i++)
		{
			// gerlKill runs just before round 8's message, and after 0.6 s the exit must still be
			// shut.
			if (i == 8)
				c.gerlKill();
			if (i == 9)
			{
				Scene.Wait(0.6f);
				Assert.False(Scene.Opened);
			}
			// i % 9 sends rounds 0 to 8 once and then 0 to 7 again; round 6's message name is used
			// as spelled.
			Scene.Items.SendMessage(i % 9 == 6 ? "round6ctivate" : "round" + i % 9 + "Activate");
		}
		Scene.Wait(0.6f);
		Scene.Leave();
	}

	[Fact]
	public void Room78TheBurnerLitAfterItsTouchLiftsTheBalloonOnceTheSacksAreOff()
	{
		Scene.Load(78);
		Level078Controller c = Scene.Items.AddComponent<Level078Controller>();
		c.balon = Scene.Obj("balon", 0, 2, Scene.Items);
		c.balon.GetComponent<SpriteRenderer>().enabled = false;
		c.gorelka = Scene.Obj("gorelka", 0, 0, Scene.Items);
		c.gorelka.AddComponent<GorelkaLevel078>();
		c.fire = Scene.Obj("fire", 0, 1);
		c.shar = Scene.Obj("shar", -3, 3);
		c.gorelka.SetActive(false);
		c.fire.SetActive(false);
		MeshokLevel078[] m = new MeshokLevel078[3];
		for (int i = 0; i < 3; i++)
		{
			m[i] = Scene.Obj("m" + i, 2 * i - 2, -2, Scene.Items).AddComponent<MeshokLevel078>();
			m[i].GetComponent<BoxCollider2D>().enabled = false;
		}
		c.m1 = m[0];
		c.m2 = m[1];
		c.m3 = m[2];
		GameObject burner = Scene.Item("burner", -5, -3, c.balon, "addGorelka");
		GameObject match = Scene.Item("match", -6, -3, c.gorelka, "showFire");
		// addBalon is called directly rather than reached through play.
		c.addBalon();
		Scene.Use(burner, c.balon);
		Scene.Use(match, c.gorelka);
		// The match used before the burner is tapped must not light the fire.
		Assert.False(c.fire.activeSelf);
		Scene.Tap(c.gorelka);
		Scene.Use(match, c.gorelka);
		foreach (MeshokLevel078 s in m)
			Scene.Drag(s.gameObject, s.transform.position.x, -4);
		Scene.Wait(2);
		Scene.Leave();
	}

	[Fact]
	public void Room79EachDeskTurnedToItsKeyLetterOpensTheExit()
	{
		Scene.Load(79);
		Level079Controller c = Scene.Items.AddComponent<Level079Controller>();
		// desk is the same object as Scene.Items, which also carries the controller.
		c.desk = Scene.Items;
		c.arrKey = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			c.arrKey[i] = Scene.Obj("desk" + i, 2 * i, 0, Scene.Items);
			Level079Desk d = c.arrKey[i].AddComponent<Level079Desk>();
			// Desk 0 is keyed to "B", desk 1 to "A"; both get the same three letters.
			d.key = i == 0 ? "B" : "A";
			d.alfabet = new[] { new GameObject("A"), new GameObject("B"), new GameObject("C") };
		}
		Scene.Tap(c.arrKey[0]);
		Scene.Tap(c.arrKey[1]);
		Scene.Wait(1);
		Assert.False(Scene.Opened);
		Scene.Tap(c.arrKey[0]);
		// After the third tap desk 1's collider is expected off at once, before any wait.
		Assert.False(c.arrKey[1].GetComponent<BoxCollider2D>().enabled);
		Scene.Wait(1);
		Scene.Leave();
	}

	[Fact]
	public void Room82EachWeightTouchedItsStepsOpensTheExitAndATouchTooManyCountsOn()
	{
		Scene.Load(82);
		Level082Controller c = Scene.Items.AddComponent<Level082Controller>();
		c.arrWeight = new WeightLevel082[2];
		for (int i = 0; i < 2; i++)
		{
			c.arrWeight[i] = Scene.Obj("weight" + i, 3 * i - 2, 2, Scene.Items).AddComponent<WeightLevel082>();
			// Weight 0 needs 2 steps, weight 1 needs 3.
			c.arrWeight[i].needStep = i + 2;
		}
		for (int i = 0; i < 3; i++)
		{
			Scene.Tap(c.arrWeight[0].gameObject);
			Scene.Tap(c.arrWeight[1].gameObject);
		}
		Scene.Wait(1.3f);
		// After three taps each, weight 1 matches its 3 but weight 0 does not, so the exit stays
		// shut.
		Assert.False(Scene.Opened);
		for (int i = 0; i < 8; i++)
			Scene.Tap(c.arrWeight[0].gameObject);
		Scene.Wait(1.3f);
		Scene.Leave();
	}

	[Fact]
	public void Room84TheHeldButtonSlidesTheStoneAndBothPointsFilledOpenTheExit()
	{
		Scene.Load(84);
		Level084Controller c = Scene.Items.AddComponent<Level084Controller>();
		c.point1 = Scene.Obj("point1", 2, 0, Scene.Items);
		c.point2 = Scene.Obj("point2", 4, 0, Scene.Items);
		GameObject stone = Scene.Obj("stoun1", -2, 0, Scene.Items), button = Scene.Obj("button", -4, -3, Scene.Items);
		button.AddComponent<ButtonLevel084>().stoun1 = stone;
		Scene.Hold(button.transform.position);
		Scene.Wait(0.5f);
		// Held 0.5 s, the stone is expected half a unit left of its start at -2.
		Assert.Equal(new Vector3(-2.5f, 0, 0), stone.transform.position);
		Scene.Up();
		Scene.Wait(0.5f);
		// Released for 0.5 s, it is expected back at x -2.
		Assert.Equal(new Vector3(-2, 0, 0), stone.transform.position);
		Scene.Use(Scene.Item("stoun2", -2, -2, c.point2, "showPoint2"), c.point2);
		// One filled point is not enough; the exit opens only after point1 gets its stone too.
		Assert.False(Scene.Opened);
		Scene.Use(Scene.Item("stoun3", -1, -2, c.point1, "showPoint1"), c.point1);
		Scene.Wait(0.6f);
		Scene.Leave();
	}
}
