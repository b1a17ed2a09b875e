/*
 * Starts level 8 from a save with collected counts, score and saved seconds, then checks the
 * ending screen's tally, time and counts. It also checks that the credits heading prints once,
 * where the caption sits while the pointer is on the credits opener, and that restarting loads the
 * intro once and saves level 1.
 */
using Xunit;
using static Play;

public class EndingTests
{
	[Fact]
	public void Ending_tallies_score_with_item_weights_and_time_bonus_shows_time_and_credits_and_restart_loads_the_intro_at_level_1()
	{
		NewSave(("muted", 0), ("LEVELNUM", 8), ("SCORE", 1250), ("gemsgot", 12), ("fangsgot", 9), ("notesgot", 10),
			("piecesgot", 9), ("totalsecondssaved", 1930));
		var output = Run("level8", "wait 0.5", "hover CREDITSOPENER", "show", "show OVERTEXT", "press CLOSE CLOSEME", "show", "press ROOT CLICKGAMEOVER", "press ROOT CLICKGAMEOVER");
		// 1250 + gems 12 × 100 + fangs 9 × 200 + notes 10 × 100 + pieces 9 × 1000; 32:10 is within
		// 45, 60 and 90 minutes: 3 × notes 10 × 100.
		Assert.Contains("TEXT textscore: 17250\n", output);
		// 1930 saved seconds are 32 × 60 + 10.
		Assert.Contains("TEXT texttime: 32:10\n", output);
		Assert.Contains("TEXT textpieces: 9 of 9\n", output);
		Assert.Contains("TEXT textfangs: 9 of 20\n", output);
		Assert.Equal(1, Count(output, "TEXT CREDITSHEADING: CREDITS"));
		// The caption follows the pointer: centred on it and 30 pixels above.
		Assert.Contains("SHOW OVERTEXT active=true position=(0, 0, 0) rotation=(0, 0, 0) scale=(1, 1, 1) anchored=(0, 390)", output);
		// CLICKGAMEOVER is pressed twice, yet only one intro load may appear.
		Assert.Equal(1, Count(output, "LOAD intro-soldario"));
		Assert.Equal(1, Saved()["LEVELNUM"]);
	}
}
