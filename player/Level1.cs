// Level 1: the crater. Closing the story text raises the five monoliths; the key disks, notes, gems
// and the fang lie about the spots; each monolith takes a disk from the spot in front of it; the
// lock box opens with the lockpicks and the rocks break with the axe; the switch ends the level.
// Spots: CAM1 the middle of the crater, CAM2 to CAM6 in front of monoliths 1 to 5, CAM7 the skull.
using UnityEngine;

public static partial class Scenes
{
	static void level1()
	{
		var control = Hud().AddComponent<controlLEVEL1>();
		var smoke = Obj("MONOSMOKE1");
		smoke.AddComponent<ParticleSystem>();
		smoke.AddComponent<particleDestroyer>();
		control.MONOSMOKE1 = Prefab(smoke);
		Spots("CAM1", "CAM2", "CAM3", "CAM4", "CAM5", "CAM6", "CAM7");
		Camera.main.transform.position = GameObject.Find("CAM1").transform.position;

		var monoliths = Obj("MONOLITHS");
		for (int i = 1; i <= 5; i++)
		{
			var monolith = Obj("monolith" + i, monoliths, 20 * (i + 1), 0, 20);
			Hit("lith" + i, monolith, 0, 2, 0);
			Obj("diskinplace" + i, monolith, 0, 2, -1);
		}
		Hit("SKULL1", null, 140, 2, 20);
		Hit("switch", null, 20, 1, 15);
		Obj("lid1", Hit("locktest1", null, 145, 0, 15));

		// Each collectible's ID and the spot it is taken from (CAM): the spot whose hover text tells
		// of it; DISK4 and gem3, which no hover text places, lie at CAM2 and CAM3.
		foreach (var (id, cam) in new[] { (1, 7), (2, 1), (3, 4), (4, 2), (5, 1) })
		{
			var disk = Hit("DISK" + id, null, 20 * cam + id, 0, 12).AddComponent<diskcollect>();
			disk.ID = id;
			disk.CAM = cam;
		}
		foreach (var (id, cam) in new[] { (1, 5), (2, 7), (3, 6) })
		{
			var note = Hit("NOTE" + id, null, 20 * cam - id, 0, 12).AddComponent<notecollect>();
			note.ID = id;
			note.CAM = cam;
		}
		foreach (var (id, cam) in new[] { (1, 7), (2, 7), (3, 3) })
		{
			var gem = Hit("gem" + id, null, 20 * cam + id, 1, 14).AddComponent<gemcollect>();
			gem.ID = id;
			gem.gemCAM = cam;
		}
		var fang = Hit("FANG1", null, 144, 1, 14).AddComponent<fangcollect>();
		fang.ID = 1;
		fang.CAM = 7;

		// The rocks, struck from the spots that rockbreak.CHECKIDCAMMATCH allows: 1 and 5 to 8 from
		// CAM1, 2 from CAM7, 3 from CAM4, 4 from CAM6, 9 from CAM5.
		foreach (var (id, cam) in new[] { (1, 1), (2, 7), (3, 4), (4, 6), (5, 1), (6, 1), (7, 1), (8, 1), (9, 5) })
		{
			var rock = Hit("ROCK" + id, null, 20 * cam + id, 0, 16);
			Obj("rock", rock);
			Obj("rock_shards", rock);
			rock.AddComponent<Animation>();
			rock.AddComponent<rockbreak>().ID = id;
		}
		Scenery();
	}
}
