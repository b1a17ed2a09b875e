// Level 5, the cells: CONTROL5 with controlLEVEL5, TEMPvars, the HUD, the camera spots and, by the
// spot whose branch of CHECKCLICKS or checkOVERS handles them, the doors, cubes, disk slots, spears,
// dials, wretches, lock boxes, the heads, the collectables, the spikes and the demon of the fight.
using UnityEngine;

public static partial class Scenes
{
	static void level5()
	{
		Hud();
		Spots("CAM1", "CAM2", "CAM3", "CAM4", "CAM5", "CAM6", "CAM7", "CAM8", "CAM9", "CAM10", "CAM11", "CAM12",
			"CAM5b", "CAM6b", "CAM7b", "CAM8b");
		Obj("CONTROL5").AddComponent<controlLEVEL5>();
		Obj("TEMPvars").AddComponent<tempvars>();
		// inventorymain binds a head slot only when its marker is found while the inventory is shut.
		for (int i = 1; i <= 4; i++) Obj("HEAD" + i, GameObject.Find("INVENTORY"));

		// CAM1: the start, head 4 and demon door 1 (DOORROTATE2, lock id 51) on the way to CAM7.
		Hit("ENTRANCE");
		Hit("CAM2HIT");
		Hit("CAM4HIT");
		Hit("CAM7HIT", Obj("DOORROTATE2"));
		Hit("headcollect4");

		// CAM2: the four disk slots and tall door 2.
		for (int i = 1; i <= 4; i++)
		{
			Hit("DISKLOCK" + i);
			Obj("DISK" + i + "IN");
		}
		Hit("doortall2");
		Obj("SHADOWNULL");
		Hit("CAM3HIT");

		// CAM3 to the cell (CAM10) and on to the fight (CAM11, CAM12).
		Hit("CAM10HIT");
		Hit("CAM11HIT");
		Hit("CAM12HIT");

		// CAM4 and CAM5: tall door 1, the corridor and demon door 2 (DOORROTATE1, lock id 52).
		Hit("doortall1");
		Hit("CAM5HIT");
		Hit("CAM6HIT", Obj("DOORROTATE1"));

		// CAM6: the cell with the giant skull (head 2 from CAM6b), box 5 and wretch 2.
		Hit("CAM6BHIT");
		Hit("headcollect2");
		Hit("LID5", Hit("BOX5"));
		Hit("TALK2");
		Obj("TALKBUTTON2");
		Obj("MAN2").AddComponent<Animation>();
		Obj("BLOODSTAIN1");

		// CAM7: the three cubes of tall door 1 and box 6; CAM8 on to the cell at CAM9.
		for (int i = 1; i <= 3; i++) Hit("CUBE" + i);
		Hit("LID6", Hit("BOX6"));
		Hit("CAM8HIT");
		Hit("CAM9HIT");

		// CAM9: the three dials (outer and inner rings), the secret walls, head 3 and wretch 1.
		for (int i = 1; i <= 3; i++)
		{
			Hit(i + "INNER1");
			Hit(i + "INNER2");
			Obj("secret" + i);
		}
		Hit("headcollect3");
		Hit("TALK1");
		Obj("TALKBUTTON1");
		Obj("MAN1").AddComponent<Animation>();
		Obj("BLOODSTAIN2");

		// CAM10: head 1 and the four spears; the heads on them open the cell door doortall3.
		Hit("headcollect1");
		for (int i = 1; i <= 4; i++) Hit("headmesh" + i).AddComponent<Renderer>();
		Obj("doortall3");

		// CAM11 and CAM12: the spikes on the way and the demon of the fight.
		for (int i = 1; i <= 2; i++)
		{
			var spikes = Hit("SPIKES" + i, null, 0, 0, 5 * i);
			spikes.tag = "SPIKES";
			spikes.AddComponent<AudioSource>();
			var pop = spikes.AddComponent<spikepop>();
			pop.time2pop = 1 + i;
			pop.time2drop = 2;
			pop.popspeed = 0.3f;
			pop.distance2move = 1;
		}
		Obj("demonattack").AddComponent<Animation>();
		Obj("BLACKOUT");

		foreach (var (id, cam) in new[] { (7, 6), (8, 9) })
		{
			var note = Hit("NOTE" + id).AddComponent<notecollect>();
			note.ID = id;
			note.CAM = cam;
		}
		foreach (var (id, cam) in new[] { (6, 1), (7, 4), (8, 7), (9, 10) })
		{
			var gem = Hit("GEM" + id).AddComponent<gemcollect>();
			gem.ID = id;
			gem.gemCAM = cam;
		}
		foreach (var (id, cam) in new[] { (5, 2), (6, 5), (7, 9), (8, 11), (9, 3) })
		{
			var fang = Hit("FANG" + id).AddComponent<fangcollect>();
			fang.ID = id;
			fang.CAM = cam;
		}
		foreach (var (id, cam) in new[] { (6, 1), (7, 7), (8, 9), (9, 6) })
		{
			var disk = Hit("DISK" + id).AddComponent<diskcollect>();
			disk.ID = id;
			disk.CAM = cam;
		}
		foreach (var (id, cam) in new[] { (3, 9), (4, 2), (5, 4) })
		{
			var tablet = Hit("TABLET" + id).AddComponent<tabletcollect>();
			tablet.ID = id;
			tablet.CAM = cam;
		}
	}
}
