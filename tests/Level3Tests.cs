/*
 * Plays level3 on a save at level 3 along both routes. The right route needs the eyes clicked in
 * time, opens a secret wall, picks a lock and ends in level5. The other route lets the walls crush
 * the player, retries, and ends on the left route in level4. Both routes pick their lock with
 * PickSix, and the second fact also checks the testing shortcut that skips the level.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Play;

public class Level3Tests
{
	public Level3Tests() => NewSave(("muted", 0), ("LEVELNUM", 3));

	// Six hits on the lock bar, a full sweep apart, after the click on the box.
	static readonly string[] PickSix = new[] { "wait 0.5", "press ROOT CLICKTOPICK" }
		.Concat(Enumerable.Repeat(new[] { "wait 2.17", "press ROOT CLICKTOPICK" }, 5).SelectMany(c => c))
		.Append("press ROOT CLOSELOCKPICKUI").ToArray();

	[Fact]
	public void Eyes_clicked_in_time_open_the_door_and_the_right_route_past_the_attacker_loads_level_5()
	{
		// The first SECRETWALL1 click comes before the axe in slot 2 is chosen and must not open
		// the wall, so SECRET 1 OPENED is counted once below.
		var output = Run("level3", [ "wait 0.5", "show TEXTTEXT", "show BACK", "press ROOT CLICKANYWHERE",
			"click lefteye", "click righteye", "wait 2.2", "show door1", "click CHOOSERIGHT", "wait 1.2",
			"click NOTE5", "press ROOT CLICKANYWHERE", "click SECRETWALL1",
			"press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 2", "click SECRETWALL1", "show TEXTBARTEXT",
			"wait 2", "press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 3", "click LID4", .. PickSix,
			"click CHOOSETUNNEL", "wait 1.2", "click GEM5", "click CHOOSE12", "wait 1.2", "click CHOOSE13", "wait 1.2",
			"click FANG4", "click CHOOSE14", "wait 1.2", "click CHOOSE15", "wait 1.2", "click TABLET2",
			"click doorpuzzle1", "wait 3.5", "press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 2",
			"click CHOOSE16", "wait 2.2", "click CHOOSE16", "wait 4.5" ]);
		Assert.Contains("text=I emerged from the darkness of the tunnel", output);
		Assert.Contains("SHOW BACK active=false", output);
		Assert.Contains("SHOW door1 active=true position=(0, 5, 6)", output);
		Assert.DoesNotContain("You didn't make it out alive", output);
		Assert.Equal(1, Count(output, "SECRET 1 OPENED"));
		Assert.Contains("text=SECRET UNLOCKED +200 POINTS.", output);
		Assert.Contains("YOU KILL ENEMY", output);
		Assert.Contains("LOAD level5", output);
		var saved = Saved();
		Assert.Equal((5, 1, 1, 1, 1, 1), (saved["LEVELNUM"], saved["lock4done"], saved["note5got"], saved["gem5got"], saved["fang4got"], saved["piece2got"]));
		// Note 100, secret 200 and lock 100, then gem, fang and piece at 50 each.
		Assert.Equal(100 + 200 + 100 + 50 + 50 + 50, saved["SCORE"]);
	}

	[Fact]
	public void Walls_crush_a_player_who_misses_the_eyes_and_the_retry_ends_on_the_left_route_in_level_4()
	{
		// The 9.2 s wait without clicking the eyes lets the walls close, and the shows catch them
		// at rest. After the 5 s wait the script starts over with the story text, as the retry
		// replays the level.
		var output = Run("level3", [ "wait 0.5", "press ROOT CLICKANYWHERE", "wait 9.2", "show TEXTBARTEXT",
			"show leftblock", "show spikesleft", "show rightblock", "show spikesright", "wait 5",
			"wait 0.5", "press ROOT CLICKANYWHERE", "click lefteye", "click righteye", "wait 2.2",
			"click CHOOSECHAT", "wait 1.2", "press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 1",
			"click CHOOSECHAT", "show TEXTBARTEXT", "click CHOOSECHAT", "click BACK", "wait 1.2",
			"click CHOOSELEFT", "wait 1.2", "click TABLET1", "click LEFT2", "wait 1.2",
			"press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 2", "click LEFT3", "wait 5.2", "click FANG3",
			"press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 3", "click BOX3", .. PickSix,
			"click LEFT4", "wait 3.2", "click SWITCH1", "wait 10", "click SWITCH1", "click SWITCH2",
			"click NOTE6", "press ROOT CLICKANYWHERE", "click EXIT", "wait 6.5" ]);
		Assert.Contains("text=You didn't make it out alive. Prepare to retry!", output);
		// The facing walls close in from x = ±6, each with its spike bar 3 nearer the middle.
		foreach (var (name, x) in new[] { ("leftblock", -3.95f), ("spikesleft", -0.95f), ("rightblock", 3.95f), ("spikesright", 0.95f) })
			Assert.Equal(x, float.Parse(Regex.Match(output, "SHOW " + name + @" active=true position=\(([-\d.]+)").Groups[1].Value), 0.05f);
		// One of the two level3 loads comes from the retry after the crush.
		Assert.Equal(2, Count(output, "LOAD level3"));
		Assert.Contains("text=You killed the poor suffering wretch!", output);
		// CHOOSECHAT is clicked three times, once before the knife in slot 1 is chosen, yet the
		// kill happens once.
		Assert.Equal(1, Count(output, "KILL DUDE"));
		Assert.Contains("LOAD level4", output);
		// The retry's TEMPvars copy went at once and the kept one, which paid the reward, went with the level.
		Assert.DoesNotContain(Engine.Objects(), g => g.GetComponent<tempvars>()?.reward1 == 1);
		var saved = Saved();
		Assert.Equal((4, 1, 1, 1, 1), (saved["LEVELNUM"], saved["lock3done"], saved["piece1got"], saved["fang3got"], saved["note6got"]));
		Assert.Equal(50 + 50 + 50 + 100 + 100, saved["SCORE"]);

		// The testing key 9 skips the level on the default route, the left one.
		NewSave(("muted", 0), ("LEVELNUM", 3));
		Run("level3", "wait 0.5");
		// TESTING is set on ROOT's globalvars after the scene has started, so the key 9 press read
		// in the next frame takes the skip.
		Find("ROOT").GetComponent<globalvars>().TESTING = 1;
		Input.key = "9";
		Engine.Frame();
		Assert.Equal(4, Saved()["LEVELNUM"]);
	}
}
