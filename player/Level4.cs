// Level 4: the warped rooms. controlLEVEL4 on ROOT with the HUD; TEMPvars; the camera spots CAM1 …
// CAM23 and CAM5a; every object that controlLEVEL4 finds by name or compares a click or hover
// against, each clicked name at the spot whose branch handles it; the sliding blocks (clickandmove),
// the rocks (rockbreak) and the level's notes, gems, fangs, key disk and tablet pieces.
using UnityEngine;

public static partial class Scenes
{
	static void level4()
	{
		Hud().AddComponent<controlLEVEL4>();
		Obj("TEMPvars").AddComponent<tempvars>();
		Spots("CAM1", "CAM2", "CAM3", "CAM4", "CAM5", "CAM6", "CAM7", "CAM8", "CAM9", "CAM10", "CAM11", "CAM12",
			"CAM13", "CAM14", "CAM15", "CAM16", "CAM17", "CAM18", "CAM19", "CAM20", "CAM21", "CAM22", "CAM23", "CAM5a");

		// Walking between spots (CAM9HIT serves CAM8 and CAM9, CAM12HIT CAM12 and CAM13 …), the three
		// climbs with the grappling hook, and what only has hover text.
		foreach (var name in new[] { "CAM2HIT", "CAM3HIT", "CAM4HIT", "CAM5HIT", "CAM6HIT", "CAM7HIT", "CAM8HIT",
			"CAM9HIT", "CAM10HIT", "CAM11HIT", "CAM11HIT2", "CAM12HIT", "CAM13HIT", "CAM15HIT", "CAM16HIT", "CAM17HIT",
			"CAM19HIT", "CAM20HIT", "CAM22HIT", "CAM21END", "CAM8CLIMB", "CAM13CLIMB", "CAM18CLIMB",
			"CAM8OVER1", "CAM9OVER1", "OVERLEVEL1" })
			Hit(name);

		// The eyes (1 at CAM5 opens the floor, 2 at CAM8, 6 at CAM15, 3 at CAM18, 4 and 5 at CAM21 take
		// the hook), their blood, and the floors that slide open.
		for (int i = 1; i <= 6; i++)
		{
			Hit("eyeball" + i);
			Obj("PARTeyeblood" + i).AddComponent<ParticleSystem>();
		}
		Obj("openfloor");
		Obj("openfloor2");
		for (int i = 1; i <= 6; i++) Obj("grapplinghook" + i, null, 0, 5, 0);

		// The number lock, pressed 0 to 9 across CAM8 (0, 2, 8, 9), CAM9 (1, 5), CAM10 (4, 6), CAM11 (3, 7).
		for (int i = 0; i <= 9; i++) Hit("number" + i);

		// CAM4: the floating object's two inner parts, freed by the two side blocks.
		Hit("t1inner1");
		Hit("t1inner2");

		// CAM14: the captive.
		Hit("TALK1");
		Picture("TALKBUTTON1");
		Obj("MAN1").AddComponent<Animation>();
		Obj("Pblood1").AddComponent<ParticleSystem>();
		Obj("BLOODSTAIN1");

		// CAM21: the two door buttons and the final door; CAM23: the drop attack and the black screen.
		Hit("doorbutton1");
		Hit("doorbutton2");
		Obj("doorLEFT", null, -2, 0, 0);
		Obj("doorRIGHT", null, 2, 0, 0);
		Obj("FINALSMOKE").AddComponent<ParticleSystem>();
		Obj("demon2-dropattack").AddComponent<Animation>();
		Picture("BLACKOUT");

		// Sliding blocks: the two sides at CAM4 slide apart on x; the chain of three at CAM2 slides on
		// x; the chain of four at CAM7 rises on y; the button at CAM3 is pressed in on z.
		void Block(string name, int id, int campos, char axis, float distance)
		{
			var block = Hit(name).AddComponent<clickandmove>();
			block.ID = id;
			block.CAMPOS = campos;
			block.moveX = axis == 'x';
			block.moveY = axis == 'y';
			block.moveZ = axis == 'z';
			block.movedistance = distance;
			block.timetomove = 1;
		}
		Block("t1side1", 1, 4, 'x', -1);
		Block("t1side2", 2, 4, 'x', 1);
		for (int id = 3; id <= 5; id++) Block("trio" + (id - 2), id, 2, 'x', 1);
		for (int id = 6; id <= 9; id++) Block("quad" + (id - 5), id, 7, 'y', 1);
		Block("blockbutton", 10, 3, 'z', -0.3f);

		// Rocks for the axe, each at a spot that its CHECKIDCAMMATCH line allows.
		foreach (var (id, cam) in new[] { (10, 3), (11, 10), (12, 12), (13, 14), (14, 14), (15, 14), (16, 6), (17, 6), (18, 7), (19, 6) })
		{
			var rock = Hit("ROCK" + id);
			var script = rock.AddComponent<rockbreak>();
			script.ID = id;
			script.CAMNUM = cam;
			Obj("rock", rock);
			Obj("rock_shards", rock);
			var animation = rock.AddComponent<Animation>();
			foreach (var clip in new[] { "hit1", "hit2", "breakrock" }) animation[clip].speed = 1;
		}

		// Collectables: ID and the camera spot they are taken from.
		foreach (var (id, cam) in new[] { (9, 2), (10, 7), (11, 19) })
		{
			var note = Hit("NOTE" + id).AddComponent<notecollect>();
			note.ID = id;
			note.CAM = cam;
		}
		foreach (var (id, cam) in new[] { (10, 2), (11, 6), (12, 7), (13, 10), (14, 16), (15, 20) })
		{
			var gem = Hit("GEM" + id).AddComponent<gemcollect>();
			gem.ID = id;
			gem.gemCAM = cam;
		}
		foreach (var (id, cam) in new[] { (10, 3), (11, 6), (12, 9), (13, 11), (14, 17), (15, 22) })
		{
			var fang = Hit("FANG" + id).AddComponent<fangcollect>();
			fang.ID = id;
			fang.CAM = cam;
		}
		var disk = Hit("DISK10").AddComponent<diskcollect>();
		disk.ID = 10;
		disk.CAM = 10;
		foreach (var (id, cam) in new[] { (6, 14), (7, 22) })
		{
			var tablet = Hit("TABLET" + id).AddComponent<tabletcollect>();
			tablet.ID = id;
			tablet.CAM = cam;
		}
	}
}
