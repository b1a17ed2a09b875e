// The two endings that globalvars.ENDLEVEL loads after level 6: level7, and level8 once all nine
// tablet pieces are saved. Not level scenes with the HUD: ROOT with globalvars and gameOVER's tally
// (score with item weights and time bonus, the time, the counts), the pointer, the caption that
// follows it (mousefollow) and testcredits, which opens the CREDITS popup. Restarting calls
// CLICKGAMEOVER on ROOT (`press ROOT CLICKGAMEOVER`): the intro loads with level 1 saved.
using UnityEngine;

public static partial class Scenes
{
	static void level7() => Ending();

	static void level8() => Ending();

	static void Ending()
	{
		var root = Obj("ROOT");
		root.AddComponent<globalvars>();
		root.AddComponent<gameOVER>();
		foreach (var name in new[] { "textscore", "texttime", "textnotes", "textgems", "textfangs", "textpieces" })
			Label(name);
		Picture("POINTER");
		Label("OVERTEXT").gameObject.AddComponent<mousefollow>();
		Obj("CREDITSOPENER").AddComponent<testcredits>();
	}
}
