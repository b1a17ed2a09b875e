// Level 6: the pit room. At CAM1 the ouroboros (piece1 … piece9) opens the pit's quadrants; at CAM2
// pentacle puzzle 1 (eyemiddle, but1 … but5) opens demon door 2 and raises the stairs; at CAM3 the
// eye puzzle (1eye1 … 1eye4) opens demon door 3; at CAM4 pentacle puzzle 2 (peyemiddle, pbut1 …
// pbut5) opens demon door 1. CAM1HIT7 climbs the stairs to CAM7, CAM7PIT starts the fall to CAM8,
// where TABLET8 can be caught; then globalvars.ENDLEVEL loads level7, or level8 with all nine pieces.
using UnityEngine;

public static partial class Scenes
{
	static void level6()
	{
		Hud();
		Obj("CONTROL6").AddComponent<controlLEVEL6>();
		Obj("TEMPvars").AddComponent<tempvars>();
		Spots("CAM1", "CAM2", "CAM3", "CAM4", "CAM5", "CAM7", "CAM8", "CAM2a", "CAM3a", "CAM4a");

		foreach (var name in new[] { "CAM1HIT2", "CAM1HIT5", "CAM1HIT7", "CAM2HIT1", "CAM2HIT3", "CAM3HIT2", "CAM3HIT4",
			"CAM4HIT3", "CAM4HIT5", "CAM5HIT4", "CAM5HIT1", "CAM7PIT" })
			Hit(name);

		var pit = Obj("PIT", null, 0, -2, 0);
		for (int i = 1; i <= 5; i++) Obj("quadrant" + i, pit, 0, 0, 2 * i);
		Obj("SMOKE", pit).AddComponent<ParticleSystem>();
		Obj("snakehead", pit, 0, -25, 0).AddComponent<Animation>();
		Obj("BLACKBITS", pit).AddComponent<ParticleSystem>();
		var stairs = Obj("STAIRS", null, 5, 0, 0);
		for (int i = 1; i <= 5; i++) Obj("block" + i, stairs, i, 0, 0);

		var ouroboros = Obj("OUROBOROS");
		ouroboros.AddComponent<ouroborospuzzle>();
		for (int i = 1; i <= 9; i++) Hit("piece" + i, ouroboros, i % 3, i / 3, 0);

		var pentacle1 = Obj("PENTACLE1");
		pentacle1.AddComponent<pentaclepuzzle1>();
		Obj("eyemiddle", pentacle1).AddComponent<Renderer>();
		for (int i = 1; i <= 5; i++) Hit("but" + i, pentacle1, i, 0, 0);
		Obj("demondoor2");

		var eyes = Obj("EYEPUZZLE");
		eyes.AddComponent<eyepuzzle1>();
		for (int i = 1; i <= 4; i++) Hit("1eye" + i, eyes, i, 0, 0);
		Obj("demondoor3");

		var pentacle2 = Obj("PENTACLE2");
		pentacle2.AddComponent<pentaclepuzzle2>();
		Obj("peyemiddle", pentacle2).AddComponent<Renderer>();
		for (int i = 1; i <= 5; i++) Hit("pbut" + i, pentacle2, i, 0, 0);
		Obj("demondoor1");

		Hit("LID7", Hit("BOX7"));
		Hit("LID8", Hit("BOX8"));

		var note = Hit("NOTE12").AddComponent<notecollect>();
		(note.ID, note.CAM) = (12, 5);
		for (int i = 16; i <= 20; i++)
		{
			int cam = i == 20 ? 1 : i - 14;
			var gem = Hit("GEM" + i).AddComponent<gemcollect>();
			(gem.ID, gem.gemCAM) = (i, cam);
			var fang = Hit("FANG" + i).AddComponent<fangcollect>();
			(fang.ID, fang.CAM) = (i, cam);
		}
		var tablet8 = Hit("TABLET8").AddComponent<tabletcollect>();
		(tablet8.ID, tablet8.CAM) = (8, 8);
		var tablet9 = Hit("TABLET9").AddComponent<tabletcollect>();
		(tablet9.ID, tablet9.CAM) = (9, 4);
	}
}
