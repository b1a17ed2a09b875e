/*
 * Plays level5 from a save at level 5 holding 100 points. The first fact builds its command list
 * with local helpers, Go for a camera move, Item for choosing an inventory slot and Pick for a
 * lock, and runs the list once. That list follows one path through heads, doors, disk locks, dials
 * and spikes to the fight and level6. The second fact starts from a save with such progress
 * already set and checks that the scene restores it on load.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Play;

public class Level5Tests
{
	public Level5Tests() => NewSave(("muted", 0), ("LEVELNUM", 5), ("SCORE", 100));

	[Fact]
	public void Level_5_plays_through_heads_doors_disks_dials_and_spikes_to_the_fight_and_loads_level_6()
	{
		// The spikes: down from the start, up after 2 s, down again 2 s later, with their sounds.
		var c = new List<string> { "show SPIKES1", "wait 2.5", "show SPIKES1", "wait 2", "show SPIKES1", "show", "press ROOT CLICKANYWHERE" };
		// Each camera move is followed by a 1 s wait before the next command.
		void Go(string hit) => c.AddRange(new[] { "click " + hit, "wait 1" });
		// Opens the inventory and clicks the given slot: 3 for locks, 20 for the key disks, and 5
		// to 8 for the heads.
		void Item(int slot) => c.AddRange(new[] { "press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED " + slot });
		// Lock picking: each press lands when the sweeping bar is in the middle band; the waits are
		// frames of the sweep, which goes on from where the last lock left it.
		void Pick(string box, params int[] frames)
		{
			Item(3);
			c.Add("click " + box);
			foreach (var n in frames)
			{
				// Frames become seconds at 30 per second, written with a point whatever the
				// culture. So 12 gives "wait 0.4", 22 gives "wait 0.7333" and 32 gives "wait
				// 1.0667", while 0 adds no wait and the press follows at once.
				if (n > 0) c.Add("wait " + (n / 30f).ToString("0.####", System.Globalization.CultureInfo.InvariantCulture));
				c.Add("press ROOT CLICKTOPICK");
			}
			c.Add("press ROOT CLOSELOCKPICKUI");
		}

		c.AddRange(new[] { "click headcollect4", "click GEM6", "click DISK6" });
		Pick("CAM7HIT", 12, 22, 24, 22);
		Go("CAM7HIT");
		c.AddRange(new[] { "click CUBE1", "click CUBE2", "click CUBE3", "show", "click GEM8", "click DISK7" });
		// BOX6's first press comes straight after the box click, and the next four each come a
		// full 32 frames later.
		Pick("BOX6", 0, 32, 32, 32, 32);
		Go("CAM8HIT");
		Go("CAM9HIT");
		c.AddRange(new[] { "click headcollect3", "click DISK8", "click FANG7", "click TABLET3", "click NOTE8", "press ROOT CLICKANYWHERE" });
		// Each dial click is followed by 0.1 s, sixteen clicks in all across the four dials.
		foreach (var (dial, turns) in new[] { ("1INNER2", 2), ("2INNER1", 4), ("2INNER2", 4), ("3INNER2", 6) })
			for (int i = 0; i < turns; i++) c.AddRange(new[] { "click " + dial, "wait 0.1" });
		Item(1);
		c.AddRange(new[] { "click TALK1", "show" });
		Go("CAM9HIT");
		Go("CAM8HIT");
		Go("CAM7HIT");
		Go("CAM4HIT");
		c.AddRange(new[] { "click GEM7", "click TABLET5", "hover doortall1", "hover doortall1", "show OVERTEXT", "click doortall1" });
		Go("CAM5HIT");
		c.Add("click FANG6");
		Pick("CAM6HIT", 0, 23, 22, 24);
		Go("CAM6HIT");
		c.AddRange(new[] { "click DISK9", "click NOTE7", "press ROOT CLICKANYWHERE" });
		Go("CAM6BHIT");
		c.Add("click headcollect2");
		Go("BACK");
		Pick("BOX5", 0, 31, 32, 32);
		Item(2);
		c.AddRange(new[] { "click TALK2", "show" });
		foreach (var hit in new[] { "CAM6HIT", "CAM4HIT", "CAM4HIT", "CAM2HIT" }) Go(hit);
		c.Add("click FANG5");
		for (int i = 1; i <= 4; i++)
		{
			// The key disk in slot 20 is chosen again before each of the four disk locks.
			Item(20);
			c.Add("click DISKLOCK" + i);
		}
		c.AddRange(new[] { "click doortall2", "wait 1", "show secret1", "click TABLET4" });
		Go("CAM3HIT");
		c.Add("click FANG9");
		Go("CAM10HIT");
		c.AddRange(new[] { "click headcollect1", "click GEM9" });
		for (int i = 1; i <= 4; i++)
		{
			// Slots 5 to 8 go to headmesh1 to headmesh4 in turn.
			Item(4 + i);
			c.Add("click headmesh" + i);
		}
		c.Add("show");
		Go("CAM10HIT");
		Go("CAM11HIT");
		// trigger SPIKES1 fires the spikes' trigger, which costs the 10 points checked below. The
		// 16.3 s wait after CAM12HIT covers the fight and the load of level6.
		c.AddRange(new[] { "click FANG8", "trigger SPIKES1", "show", "click CAM12HIT", "wait 16.3" });

		var output = Run("level5", c.ToArray());
		// The three shows catch the spikes at y -1, then 0, then -1 again.
		Assert.Equal(new[] { "-1", "0", "-1" }, Regex.Matches(output, @"SHOW SPIKES1 active=true position=\(0, (-?\d), 5\)").Select(m => m.Groups[1].Value));
		Assert.Matches("SOUNDS .*SPIKEUP.*SPIKEDOWN", output);
		// One exact line per lock, four in all: CAM7HIT, BOX6, CAM6HIT and BOX5.
		Assert.Equal(4, output.Split('\n').Count(l => l.TrimEnd('\r') == "LOCK PICKSCALE = 1"));
		Assert.Contains("TEXT TEXTBARTEXT: SOMETHING UNLOCKED SOMEWHERE.", output);
		Assert.Contains("TALL DOOR 2 UNLOCKED!!", output);
		Assert.Contains("text=Perhaps it will open now.", output);
		Assert.Contains("SHOW secret1 active=true position=(0, 7.2, 0)", output);
		Assert.Contains("TEXT TEXTBARTEXT: SOMETHING OPENED JUST OUTSIDE THE CELL.", output);
		Assert.Contains("TEXT TEXTBARTEXT: -10 POINTS.", output);
		Assert.Equal(2, Count(output, "You killed the poor suffering wretch!"));
		// Last throws when no LOAD line appears, so the fact fails in that case too.
		Assert.EndsWith("LOAD level6", output.Split('\n').Select(l => l.TrimEnd('\r')).Last(l => l.StartsWith("LOAD")));
		var saved = Saved();
		Assert.All(new[] { "door1status", "door2status", "lock5done", "lock6done", "TALLDOOR1OPEN", "TALLDOOR2OPEN", "TALLDOOR3OPEN",
			"level5open", "secret5done", "disk6used", "disk9used", "head1used", "head4used", "spike1done", "spike4done" },
			key => Assert.Equal(1, saved[key]));
		Assert.Equal((6, 0, 4, 5, 3, 2), (saved["LEVELNUM"], saved["disksgot"], saved["gemsgot"], saved["fangsgot"], saved["piecesgot"], saved["notesgot"]));
		// 100 to start, 4 locks and 2 wretches at 100, 2 notes at 100, 16 other collectables at 50, the spikes -10.
		Assert.Equal(100 + 600 + 200 + 16 * 50 - 10, saved["SCORE"]);
	}

	[Fact]
	public void Loading_level_5_again_restores_heads_taken_disks_placed_and_doors_open()
	{
		// The save marks every head, spike, tall door, door, disk and secret as done, plus lock5
		// and gem6.
		NewSave(("muted", 0), ("LEVELNUM", 5), ("head1got", 1), ("head2got", 1), ("head3got", 1), ("head4got", 1),
			("head1used", 1), ("head2used", 1), ("head3used", 1), ("head4used", 1), ("spike1done", 1), ("spike2done", 1),
			("spike3done", 1), ("spike4done", 1), ("level5open", 1), ("TALLDOOR1OPEN", 1), ("TALLDOOR2OPEN", 1),
			("TALLDOOR3OPEN", 1), ("door1status", 1), ("door2status", 1), ("disk6used", 1), ("disk7used", 1),
			("disk8used", 1), ("disk9used", 1), ("secret5done", 1), ("lock5done", 1), ("gem6got", 1));
		var output = Run("level5", "wait 2", "press ROOT CLICKANYWHERE", "click CAM7HIT", "wait 1", "click CUBE1");
		Assert.Contains("TALL DOOR 2 UNLOCKED!!", output);
		// CUBE1 gives no press line on the restored level.
		Assert.DoesNotContain("CUBE 1 pressed", output);
		Assert.All(new[] { "headcollect1", "headcollect2", "headcollect3", "headcollect4" }, h => Assert.False(Find(h).activeInHierarchy));
		Assert.All(new[] { "DISK1IN", "DISK2IN", "DISK3IN", "DISK4IN" }, d => Assert.True(Find(d).activeInHierarchy));
		Assert.All(new[] { 1, 2, 3, 4 }, i => Assert.True(Find("headmesh" + i).GetComponent<Renderer>().enabled));
		// Precision 2 compares after rounding to two decimals, so the angle must round to 82.80.
		Assert.Equal(82.8f, Find("DOORROTATE1").transform.eulerAngles.y, 2);
		Assert.Equal(277.2f, Find("DOORROTATE2").transform.eulerAngles.y, 2);
		Assert.All(new[] { "doortall1", "doortall2", "doortall3" }, d => Assert.Equal(-7.2f, Find(d).transform.position.y, 3));
		Assert.All(new[] { "secret1", "secret2", "secret3" }, s => Assert.Equal(7.2f, Find(s).transform.position.y, 3));
		// BOX5's collider stays disabled, and GEM6 is not in the scene at all.
		Assert.False(Find("BOX5").GetComponent<Collider>().enabled);
		Assert.Null(Find("GEM6"));
	}
}
