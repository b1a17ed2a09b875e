// Level 2: the shaft climbed with the rope and hook, the demon that passes, the walk into the dark.
// controllevel2 sits on ROOT; the note, the gem, the fang and lock box 2 are at the spots whose
// hover text describes them.
using UnityEngine;

public static partial class Scenes
{
	static void level2()
	{
		var root = Hud();
		root.AddComponent<controllevel2>();
		Spots("CAM1", "CAM2", "CAM3", "CAM4", "CAM5", "CAM6", "CAM7", "CAM8");
		Hit("CLIMB", null, 0, 8, 5);
		Hit("HCLIMB", null, 0, 12, 5);
		Hit("HMOVE1", null, 5, 14, 5);
		Hit("HMOVE2", null, 10, 14, 5);
		Hit("HMOVE3", null, 15, 14, 5);
		Hit("HOVER2", null, 10, 10, 5);
		Obj("grapplinghook1", null, 0, 10, 5);
		Obj("DEMON2", null, -8, 14, 8);
		Obj("GSMOKE", null, 0, 10, 5).AddComponent<ParticleSystem>();
		Obj("GSMOKE2", null, 5, 14, 8).AddComponent<ParticleSystem>();
		Obj("LID2", Hit("BOX2", null, 3, 0, 4));
		var note = Hit("NOTE4", null, -3, 0, 4).AddComponent<notecollect>();
		(note.ID, note.CAM) = (4, 1);
		var gem = Hit("gem4", null, -2, 0, 4).AddComponent<gemcollect>();
		(gem.ID, gem.gemCAM) = (4, 1);
		var fang = Hit("FANG2", null, 6, 14, 5).AddComponent<fangcollect>();
		(fang.ID, fang.CAM) = (2, 4);
	}
}
