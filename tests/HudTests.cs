/*
 * Each test plays level 1 through Play's Run with a list of commands, then checks the printed
 * output, the values saved in PlayerPrefs, and the objects the last run left, which Find reads
 * after Run returns. Start and ToSkull are shared opening commands. A test that calls Run twice
 * sees the first run's save in the second, since nothing clears it between them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

// The level HUD that every level shares (looking and moving, the inventory, notes, collectables,
// score, timer, lock picking and the inventory's mute button), played in level 1; the later levels
// add no tests of their own for these.
public class HudTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts from NewSave()'s save; a
	/// test that needs values passes them to NewSave again.
	/// </summary>
	public HudTests() => NewSave();

	/// <summary>
	/// One second (30 frames) of play, then the CLICKANYWHERE message to ROOT, before a test's own
	/// commands.
	/// </summary>
	static readonly string[] Start = { "wait 1", "press ROOT CLICKANYWHERE" };
	/// <summary>
	/// Adds a click on SKULL1 and then 1.1 s (33 frames) of waiting.
	/// </summary>
	static readonly string[] ToSkull = Start.Concat(new[] { "click SKULL1", "wait 1.1" }).ToArray();

	static string[] Then(string[] first, params string[] more) => first.Concat(more).ToArray();

	static Image Sprite(string name) => Find(name).GetComponent<Image>();

	[Fact]
	public void Holding_left_turns_the_view_and_eases_out_clicks_move_between_spots_and_hover_text_and_cursor_follow()
	{
		var output = Run("level1", Then(Start, "hold LEFT 1", "show Main Camera", "wait 1", "show Main Camera",
			"click SKULL1", "wait 1.1", "show Main Camera", "hover FANG1", "show OVERTEXT", "show POINTER",
			"click BACK", "wait 1.1", "show Main Camera", "hover HITQUAD", "show OVERTEXT", "show POINTER"));
		// After a 1 s hold the view reads 277.33 degrees, and one more second with no input turns
		// it 20 degrees further, to 257.33.
		Assert.Contains("SHOW Main Camera active=true position=(20, 1.7, 10) rotation=(0, 277.33, 0)", output);
		Assert.Contains("SHOW Main Camera active=true position=(20, 1.7, 10) rotation=(0, 257.33, 0)", output);
		Assert.Contains("SHOW Main Camera active=true position=(140, 1.7, 10)", output);
		Assert.Contains("text=A large snake fang.", output);
		Assert.Contains("sprite=cursorImage6hand", output);
		Assert.Contains("BACK FROM 7", output);
		// After BACK and a hover on HITQUAD, the caption is empty and the cursor is cursorImage1
		// again; carriage returns are removed because the expected text uses \n.
		Assert.EndsWith("text=\nSHOW POINTER active=true position=(0, 0, 0) rotation=(0, 0, 0) scale=(1, 1, 1) anchored=(0, 0) sprite=cursorImage1\n", output.Replace("\r", ""));
		// Vector3 has no Equals of its own, so this compares the three floats exactly.
		Assert.Equal(new Vector3(20, 1.7f, 10), Find("Main Camera").transform.position);
		Assert.False(Find("BACK").activeInHierarchy);
	}

	[Fact]
	public void Inventory_shows_score_counts_and_pieces_and_makes_the_chosen_item_active_until_CLICKX()
	{
		NewSave(("muted", 0), ("notesgot", 2), ("gemsgot", 5), ("fangsgot", 3), ("disksgot", 1), ("piecesgot", 1), ("piece3got", 1));
		var output = Run("level1", Then(Start, "press INVENTORY INVENTORYOPENCLOSE", "show", "show IPIECE3", "show IPIECE1", "press INVENTORY OVERCODE 2",
			"show OVERTEXT", "press INVENTORY ITEMCLICKED 2", "show POINTER", "press INVENTORY CLICKX", "show POINTER",
			"press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 20", "show POINTER"));
		// Each expected line ends in \n, so a count such as 1 of 9 cannot match a longer number.
		foreach (var line in new[] { "SCORETEXT: 0", "noteCOUNTER: 2 of 12", "gemCOUNTER: 5 of 20", "toothCOUNTER: 3 of 20", "diskCOUNTER: 1", "stonecounter: 1 of 9" })
			Assert.Contains("TEXT " + line + "\n", output.Replace("\r", ""));
		Assert.Contains("text=Ice axe - Useful for many things.", output);
		// sprite= is the last field on these lines, so the last words give the cursor after
		// ITEMCLICKED 2, after CLICKX, and after ITEMCLICKED 20.
		Assert.Equal(new[] { "sprite=cursorImage7", "sprite=cursorImage1", "sprite=cursorImage10" },
			output.Split('\n').Where(l => l.StartsWith("SHOW POINTER")).Select(l => l.Split(' ').Last()));
		Assert.Contains("SHOW IPIECE3 active=true", output);
		Assert.Contains("SHOW IPIECE1 active=false", output);
		Assert.False(Find("inventoryPANEL").activeInHierarchy);
		Assert.Equal(6, Find("ROOT").GetComponent<globalvars>().itemACTIVE);
	}

	[Fact]
	public void Inventory_mute_button_toggles_volume_icon_and_the_saved_setting()
	{
		// The first run mutes and saves muted=1; the second has no NewSave before it, so it starts
		// muted and the same button unmutes.
		Run("level1", Then(Start, "press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY MUTEONOFF"));
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("muteonImage", Sprite("muteBUTTON").sprite.name);
		Assert.Equal(1, Saved()["muted"]);

		Run("level1", Then(Start, "press INVENTORY INVENTORYOPENCLOSE", "show muteBUTTON", "press INVENTORY MUTEONOFF"));
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("muteoffImage", Sprite("muteBUTTON").sprite.name);
		Assert.Equal(0, Saved()["muted"]);
	}

	[Fact]
	public void A_collected_note_is_shown_and_the_note_browser_steps_left_and_right_through_all_twelve()
	{
		var output = Run("level1", Then(ToSkull, "click NOTE2", "show", "press ROOT CLICKANYWHERE",
			"press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 17", "show NAV",
			"press ROOT NOTELEFT", "press ROOT NOTELEFT", "show TEXTTEXT", "press ROOT NOTERIGHT", "press ROOT NOTERIGHT",
			"show TEXTTEXT", "press ROOT CLICKANYWHERE"));
		Assert.Contains("TEXT TEXTBARTEXT: YOU HAVE COLLECTED A NOTE. YOU NOW HAVE 1 OF 12.", output);
		Assert.Contains("TEXT TEXTTEXT: NOTE 2 |  | There are heavy stones", output);
		Assert.Contains("SHOW NAV active=true", output);
		// Stepping left from note 2 gives 1 and then wraps to 12; two steps right come back to
		// note 2.
		Assert.Contains("LAST NOTE GOT = 1\nLAST NOTE GOT = 12\n", output.Replace("\r", ""));
		Assert.Contains("text=NOTE 12 NOT FOUND YET.", output);
		Assert.Contains("text=NOTE 2 |  | There are heavy stones", output);
		Assert.False(Find("NOTE").activeInHierarchy);
		Assert.False(Find("NAV").activeInHierarchy);
		Assert.Equal(1, Saved()["note2got"]);
		Assert.Equal(2, Saved()["LASTNOTEGOT"]);
	}

	[Fact]
	public void Collectables_are_counted_once_scored_announced_saved_and_gone_when_the_level_is_loaded_again()
	{
		// The second click on gem1 changes no count, so gemsgot is still saved as 1.
		var output = Run("level1", Then(ToSkull, "click gem1", "show", "click gem1", "click FANG1", "show", "click DISK1", "show"));
		Assert.Contains("TEXT TEXTBARTEXT: YOU HAVE COLLECTED A PRECIOUS GEM. YOU NOW HAVE 1 OF 20.", output);
		Assert.Contains("FANGS GOT = 1", output);
		Assert.Contains("TEXT TEXTBARTEXT: YOU HAVE COLLECTED A VALUABLE SNAKE FANG. YOU NOW HAVE 1 OF 20.", output);
		Assert.Contains("TEXT TEXTBARTEXT: YOU HAVE COLLECTED A KEY DISK. YOU CURRENTLY HAVE 1", output);
		Assert.Equal(3, output.Split('\n').Count(l => l.StartsWith("SOUNDS") && l.Contains("collect collect takeobject")));
		var saved = Saved();
		Assert.Equal((1, 1, 1, 1, 1, 1, 150), (saved["gem1got"], saved["gemsgot"], saved["fang1got"], saved["fangsgot"], saved["disk1got"], saved["disksgot"], saved["SCORE"]));

		// A second run reads the saved flags: the three items taken are gone when the level loads,
		// and gem2, never taken, remains.
		Run("level1", "wait 1");
		Assert.Null(Find("gem1"));
		Assert.Null(Find("FANG1"));
		Assert.Null(Find("DISK1"));
		Assert.NotNull(Find("gem2"));
	}

	[Fact]
	public void Score_adds_points_and_the_secret_bonus_and_takes_points_with_the_clamp_at_0_each_with_its_text_bar()
	{
		// 30 + 200 − 50 leaves 180; taking 500 more would go below zero, so SCORE is clamped to 0.
		var output = Run("level1", Then(Start, "press ROOT ADDSCORE 30", "show TEXTBARTEXT", "press ROOT ADDSECRETSCORE",
			"show TEXTBARTEXT", "press ROOT MINUSPOINTS 50", "show TEXTBARTEXT", "wait 1", "press ROOT MINUSPOINTS 500", "show TEXTBAR"));
		Assert.Contains("text=+30 POINTS.", output);
		Assert.Contains("text=SECRET UNLOCKED +200 POINTS.", output);
		Assert.Contains("text=-50 POINTS.", output);
		Assert.Contains("SHOW TEXTBAR active=false", output);
		Assert.Equal(0, Saved()["SCORE"]);
	}

	[Fact]
	public void Timer_shows_minutes_and_seconds_of_play_and_saves_them_when_the_inventory_opens_or_closes()
	{
		// Start's 1 s plus 64 s reads 01:05, saved as 65 when the inventory opens, and closing it
		// 2 s later saves 67.
		var output = Run("level1", Then(Start, "wait 64", "show TIMERTEXT", "press INVENTORY INVENTORYOPENCLOSE", "wait 2",
			"press INVENTORY INVENTORYOPENCLOSE"));
		Assert.Contains("text=01:05", output);
		Assert.Contains("TIME SAVED = 65", output);
		Assert.Contains("TIME SAVED = 67", output);
		Assert.Equal(67, Saved()["totalsecondssaved"]);

		NewSave(("muted", 0), ("LEVELNUM", 2), ("totalsecondssaved", 100));
		// 100 saved seconds plus 1.5 s in level 2 read 01:41.
		Assert.Contains("text=01:41", Run("level2", "wait 1.5", "show TIMERTEXT"));
		// Paused for 2 s, the timer goes on from where it stopped.
		var timer = Find("TIMERTEXT").GetComponent<timerScript>();
		timer.pauseTimer();
		// 60 frames are 2 s at 30 frames per second; after unpausing, the display must still read
		// 01:41.
		for (int i = 0; i < 60; i++) Engine.Frame();
		timer.unpauseTimer();
		Engine.Frame();
		Assert.Equal("01:41", timer.textTime);
	}

	[Fact]
	public void Lock_picking_opens_the_box_after_hits_in_the_middle_band_a_miss_empties_the_bar_and_close_hides_it()
	{
		// Waits are in seconds: 0.53 is 16 frames and 1.07 is 32. The expected lines show one hit
		// at PICKSCALE 0.25, then a miss that empties the bar (scale x 0), then four more clicks
		// that bring it to 1.
		var output = Run("level1", Then(ToSkull, "click locktest1", "press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 3",
			"click locktest1", "wait 0.53", "press ROOT CLICKTOPICK", "wait 0.3", "press ROOT CLICKTOPICK", "show pickbar",
			"wait 0.7", "press ROOT CLICKTOPICK", "wait 1.07", "press ROOT CLICKTOPICK", "wait 1.07", "press ROOT CLICKTOPICK",
			"wait 1.07", "press ROOT CLICKTOPICK", "show", "press ROOT CLOSELOCKPICKUI", "wait 5"));
		Assert.Equal(1, Count(output, "LOCK TEST CLICKED"));
		Assert.Contains("PICK HIT!!!!!!\nLOCK PICKSCALE = 0.25\nPICK MISSED!!!!!!\nSHOW pickbar active=true position=(0, 0, 0) rotation=(0, 0, 0) scale=(0, 1, 1)", output.Replace("\r", ""));
		Assert.Contains("LOCK PICKSCALE = 1\n", output.Replace("\r", ""));
		Assert.Contains("TEXT TEXTBARTEXT: +100 POINTS.", output);
		Assert.Contains("TEXT lockpickedtext: \n", output.Replace("\r", ""));
		Assert.Equal(1, Saved()["lock1done"]);
		Assert.Equal(100, Saved()["SCORE"]);
		Assert.False(Find("LOCKPICKUI").activeInHierarchy);
		Assert.False(Find("locktest1").GetComponent<Collider>().enabled);
		// The lid of the opened box ends at z 0.8, and the lock's collider is off, so the
		// pointer's raycast no longer reaches it.
		Assert.Equal(0.8f, Find("lid1").transform.localPosition.z, 3);
	}
}
