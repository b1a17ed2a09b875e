/*
 * Plays level2 from a save already at level 2 with sound on: the story text, a three-press lock on
 * box 2, grapple-hook climbs, a wait for the demon to leave, and the move into level 3.
 */
using Xunit;
using static Play;

public class Level2Tests
{
	public Level2Tests() => NewSave(("muted", 0), ("LEVELNUM", 2));

	[Fact]
	public void Level_2_opens_box_2_climbs_with_the_hook_waits_for_the_demon_and_loads_level_3()
	{
		// The three picks land 0.4, 1.1 and 1.93 s after the box click. The first CLIMB click
		// comes before the hook in slot 4 is chosen.
		var output = Run("level2", [ "wait 0.5", "show TEXTTEXT", "press ROOT CLICKANYWHERE", "wait 2.5",
			"click NOTE4", "press ROOT CLICKANYWHERE", "click gem4",
			"press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 3", "click BOX2",
			"wait 0.4", "press ROOT CLICKTOPICK", "wait 0.7", "press ROOT CLICKTOPICK", "wait 0.83", "press ROOT CLICKTOPICK",
			"press ROOT CLOSELOCKPICKUI", "click CLIMB", "wait 1.2", "click CLIMB",
			"press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 4", "click CLIMB", "wait 2.2",
			"click HCLIMB", "wait 1.2", "click FANG2", "click HMOVE1", "wait 6", "hover HMOVE2", "show OVERTEXT", "click HMOVE2",
			"wait 2.5", "show DEMON2", "click HMOVE2", "wait 1.2", "click HMOVE2", "wait 4.2", "click HMOVE3", "wait 6.5" ]);
		Assert.Contains("text=I have no idea what just happened to me.", output);
		Assert.Contains("LOCK PICKSCALE = 1", output);
		Assert.Contains("CLIMB UP GRAPPLE HOOK", output);
		Assert.Contains("text=What the hell is that thing?", output);
		Assert.Equal(1, Count(output, "MOVE 2"));
		// HMOVE2 is clicked three times, but MOVE 2 appears once, and only after the demon shows
		// as hidden.
		Assert.True(output.IndexOf("SHOW DEMON2 active=false") < output.IndexOf("MOVE 2"));
		Assert.Contains("LOAD level3", output);
		var saved = Saved();
		Assert.Equal((3, 1, 1, 1, 1), (saved["LEVELNUM"], saved["lock2done"], saved["note4got"], saved["gem4got"], saved["fang2got"]));
		// Note 100, gem 50, lock 100 and fang 50, in the order they are taken.
		Assert.Equal(100 + 50 + 100 + 50, saved["SCORE"]);
	}
}
