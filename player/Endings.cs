// The two endings that globalvars.ENDLEVEL loads after level 6: level7, and level8 once all nine
// tablet pieces are saved. Not level scenes with the HUD: ROOT with globalvars and gameOVER's tally
// (score with item weights and time bonus, the time, the counts), the pointer, testcredits, which
// opens the CREDITS popup, and the restart button, whose press calls CLICKGAMEOVER on ROOT
// (`press ROOT CLICKGAMEOVER`): the intro loads with level 1 saved.
using UnityEngine;

public static partial class Scenes
{
	static void level7() => Ending("I escaped, or so I believe. Something came out with me.");

	static void level8() => Ending("The nine pieces of the tablet are one again. The portal is closed and the realm is gone.");

	static void Ending(string story)
	{
		var root = Obj("ROOT");
		root.AddComponent<globalvars>();
		root.AddComponent<gameOVER>();
		Label("ENDTEXT", null, story);
		foreach (var name in new[] { "textscore", "texttime", "textnotes", "textgems", "textfangs", "textpieces" })
			Label(name);
		Picture("POINTER");
		Obj("CREDITSOPENER").AddComponent<testcredits>();
		Label("RESTART", null, "PLAY AGAIN");
	}
}
