// Level 3: the room whose walls close in until both eyes are clicked, the wretch, and the two ways
// out: left past the demons and the two switches (level 4), right through the secret wall's room,
// the tunnels and the attacker (level 5). controlLEVEL3 sits on ROOT, where CLICKANYWHERE starts
// its walls; TEMPvars is kept across the retries.
using UnityEngine;

public static partial class Scenes
{
	static void level3()
	{
		var root = Hud();
		root.AddComponent<controlLEVEL3>();
		Obj("TEMPvars").AddComponent<tempvars>();
		Spots("CAM1", "CAM2", "CAM3", "CAM4", "CAM5", "CAM6", "CAM7", "CAM8", "CAM9", "CAM10", "CAM11", "CAM12", "CAM13", "CAM14", "CAM15", "CAM16");

		// The crushing room: the door, the walls and spikes, the eyes that open the door. The two
		// walls face each other, so each one's local -x points at the middle, and each spike bar
		// rides on its wall.
		Obj("door1", null, 0, 0, 6);
		var leftblock = Obj("leftblock", null, -6, 0, 0);
		leftblock.transform.localEulerAngles = new Vector3(0, 180, 0);
		Obj("spikesleft", leftblock);
		Obj("spikesright", Obj("rightblock", null, 6, 0, 0));
		Obj("blood1", null, 0, 0, -2);
		Hit("lefteye", null, -1, 2, 6).AddComponent<Renderer>();
		Hit("righteye", null, 1, 2, 6).AddComponent<Renderer>();

		// The hub and the wretch.
		Hit("CHOOSELEFT", null, -5, 0, 10);
		Hit("CHOOSERIGHT", null, 5, 0, 10);
		Hit("CHOOSECHAT", null, 0, 0, 12);
		Obj("MAN1", null, 0, 0, 13).AddComponent<Animation>();
		Obj("TALKBUTTON1");
		Obj("bloodparticles", null, 0, 1, 13).AddComponent<ParticleSystem>();

		// The left route.
		Hit("LEFT2", null, -10, 0, 10);
		Hit("LEFT3", null, -15, 5, 10);
		Hit("LEFT4", null, -20, 5, 10);
		Hit("LID3", Hit("BOX3", null, -18, 5, 12));
		Obj("demon1", null, -22, 5, 0);
		Obj("demonb", null, -24, 5, 0);
		Hit("SWITCH1", null, -25, 6, 12);
		Hit("SWITCH2", null, -25, 6, 8);
		Obj("CUBESLIFT", null, -27, 5, 10);
		Hit("EXIT", null, -30, 5, 10);

		// The right route.
		Hit("SECRETWALL1", null, 10, 0, 12);
		Hit("CHOOSETUNNEL", null, 10, 0, 8);
		Hit("LID4", Hit("BOX4", null, 12, 0, 10));
		Obj("tentacle1", null, 12, 0, 6).AddComponent<Animation>();
		Obj("tentacle2", null, 16, 0, 2).AddComponent<Animation>();
		for (int i = 12; i <= 16; i++) Hit("CHOOSE" + i, null, 10 + i, 0, 0);
		Hit("doorpuzzle1", null, 27, 0, 0);
		Obj("attacker1", null, 28, 0, 0).AddComponent<Animation>();
		Obj("bloodparticles2", null, 28, 1, 0).AddComponent<ParticleSystem>();

		// The collectables, each at the spot where it is taken.
		var note5 = Hit("NOTE5", null, 11, 0, 12).AddComponent<notecollect>();
		(note5.ID, note5.CAM) = (5, 10);
		var note6 = Hit("NOTE6", null, -26, 5, 10).AddComponent<notecollect>();
		(note6.ID, note6.CAM) = (6, 8);
		var gem = Hit("GEM5", null, 21, 0, 1).AddComponent<gemcollect>();
		(gem.ID, gem.gemCAM) = (5, 11);
		var fang3 = Hit("FANG3", null, -19, 5, 11).AddComponent<fangcollect>();
		(fang3.ID, fang3.CAM) = (3, 7);
		var fang4 = Hit("FANG4", null, 23, 0, 1).AddComponent<fangcollect>();
		(fang4.ID, fang4.CAM) = (4, 13);
		var tablet1 = Hit("TABLET1", null, -11, 0, 11).AddComponent<tabletcollect>();
		(tablet1.ID, tablet1.CAM) = (1, 5);
		var tablet2 = Hit("TABLET2", null, 26, 0, 1).AddComponent<tabletcollect>();
		(tablet2.ID, tablet2.CAM) = (2, 15);
	}
}
