/*
 * Plays level4 from a save at level 4. The first fact walks the whole level camera by camera:
 * collecting items, opening the floor with the eye, working the ten-button number lock, making
 * four hook climbs, killing the captive, and ending on the drop attack that loads level6. The
 * second fact checks the side puzzles and that clicks out of order are ignored: inner blocks
 * before side blocks, chains out of sequence, and a wrong digit on the lock.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class Level4Tests
{
	public Level4Tests() => NewSave(("muted", 0), ("LEVELNUM", 4));

	[Fact]
	public void Level_4_plays_from_its_story_text_through_floors_lock_climbs_and_door_to_the_drop_attack_and_level_6()
	{
		// The 1.1 s waits after camera clicks give each move time before the next click. BACK
		// returns to the previous view, and the longer waits cover the floor opening, the climbs
		// and the ending.
		var output = Run("level4", "wait 0.5", "show", "press ROOT CLICKANYWHERE",
			"click CAM3HIT", "wait 1.1", "click FANG10", "click BACK", "wait 1.1",
			"click CAM6HIT", "wait 1.1", "click GEM11", "click FANG11", "click BACK", "wait 1.1",
			"click CAM7HIT", "wait 1.1", "click NOTE10", "press ROOT CLICKANYWHERE", "click GEM12", "click BACK", "wait 1.1",
			"click CAM2HIT", "wait 1.1", "click NOTE9", "press ROOT CLICKANYWHERE", "click GEM10", "click BACK", "wait 1.1",
			// The eye, with the knife, opens the floor and the camera passes CAM5a back to CAM5.
			"click CAM5HIT", "wait 1.1", "press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 1",
			"click eyeball1", "wait 10", "click BACK", "wait 1.1",
			"press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 4", "click CAM8HIT", "wait 2.1",
			// The number lock, 0 to 9 across CAM8, CAM9, CAM11 and CAM10.
			"click number0", "click CAM9HIT", "wait 1.1", "click FANG12", "click number1", "click CAM9HIT", "wait 1.1",
			"click number2", "click CAM9HIT", "wait 1.1", "click CAM11HIT", "wait 1.1", "click FANG13", "click number3",
			"click CAM11HIT2", "wait 1.1", "click DISK10", "click GEM13", "click number4", "click BACK", "wait 1.1",
			"click number5", "click CAM10HIT", "wait 1.1", "click number6", "click BACK", "wait 1.1",
			"click CAM11HIT", "wait 1.1", "click number7", "click BACK", "wait 1.1", "click CAM9HIT", "wait 1.1",
			"click number8", "click number9", "wait 2.1",
			"press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 4", "click CAM8CLIMB", "wait 2.1",
			"click CAM12HIT", "wait 1.1", "click CAM13HIT", "wait 1.1",
			// The captive, killed with the knife: its reward comes once.
			"press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 1", "click TALK1",
			"press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 1", "click TALK1",
			"click TABLET6", "click CAM13HIT", "wait 1.1",
			"press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 4", "click CAM13CLIMB", "wait 2.1",
			"click CAM15HIT", "wait 1.1", "click GEM14", "click CAM16HIT", "wait 1.1", "click FANG14", "click CAM17HIT", "wait 1.1",
			"press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 4", "click CAM18CLIMB", "wait 2.1",
			"click NOTE11", "press ROOT CLICKANYWHERE", "click CAM19HIT", "wait 1.1", "click GEM15", "click CAM20HIT", "wait 1.1",
			"hover CAM22HIT", "show OVERTEXT", "click CAM22HIT", "wait 1.1", "click FANG15", "click TABLET7", "click BACK", "wait 1.1",
			"click CAM21END", "click doorbutton1", "click doorbutton2", "click CAM21END", "wait 10.5", "show BLACKOUT", "wait 3.5");

		Assert.Contains("TEXT TEXTTEXT: I felt my way through the darkness", output);
		Assert.Contains("EYE CLICKED open floor 1", output);
		Assert.Contains("number 9 CLICKED - COMPLETE = open door", output);
		// The hook in slot 4 is used at CAM8HIT and at the three CLIMB hits, which makes four
		// climbs.
		Assert.Equal(4, Count(output, "CLIMB UP GRAPPLE HOOK"));
		// TALK1 is knifed twice, but the kill line and its reward come only once.
		Assert.Equal(1, Count(output, "KILL DUDE 1"));
		Assert.Contains("text=Look in this dark corner.", output);
		Assert.Contains("CAM POS = 22", output);
		Assert.Equal(1, Count(output, "CAM 21 END GAME OVER CLICKED"));
		Assert.Contains("SHOW BLACKOUT active=true", output);
		Assert.Contains("LOAD LEVEL 6 NOW!!!!!!!!!!!!!!!!\nLOAD level6\n", output.Replace("\r", ""));
		var saved = Saved();
		Assert.Equal(6, saved["LEVELNUM"]);
		Assert.Equal((3, 6, 6, 1, 2), (saved["notesgot"], saved["gemsgot"], saved["fangsgot"], saved["disksgot"], saved["piecesgot"]));
		// Notes 10, 9 and 11 at 100, gems 10 to 15 at 50, fangs 10 to 15 at 50, DISK10 at 50,
		// tablets 6 and 7 at 50, and 100 for the captive give 300 + 300 + 300 + 50 + 100 + 100 =
		// 1150.
		Assert.Equal(3 * 100 + 6 * 50 + 6 * 50 + 50 + 2 * 50 + 100, saved["SCORE"]);
		var level6 = Engine.Objects().Select(g => g.name).ToList();
		// IndexOf gives -1 for a missing name, so this check also fails if level6 holds no
		// TEMPvars at all.
		Assert.True(level6.IndexOf("TEMPvars") > level6.IndexOf("ROOT"), "level 4's kept TEMPvars was destroyed at its end");
	}

	[Fact]
	public void Side_blocks_free_the_inner_parts_chains_slide_in_order_a_rock_breaks_on_the_third_axe_hit_and_the_lock_keeps_its_order()
	{
		// t1inner1 is clicked once while both side blocks are in place and again after them. quad3
		// is likewise clicked once before the chain order begins.
		var output = Run("level4", "wait 0.5", "press ROOT CLICKANYWHERE",
			"click CAM4HIT", "wait 1.1", "click t1inner1", "click t1side1", "click t1side2", "wait 1.1",
			"click t1inner1", "click t1inner2", "wait 1.1", "click BACK", "wait 1.1",
			"click CAM7HIT", "wait 1.1", "click quad3", "wait 1.1", "show quad3",
			"click quad1", "click quad2", "click quad3", "click quad4", "wait 1.1",
			"click ROCK18", "press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 2",
			"click ROCK18", "click ROCK18", "click ROCK18", "click ROCK18", "click BACK", "wait 1.1",
			"click CAM5HIT", "wait 1.1", "press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 1",
			"click eyeball1", "wait 10", "click BACK", "wait 1.1",
			"press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 4", "click CAM8HIT", "wait 2.1",
			"click number9", "click number2", "click number0", "click number2", "click number8", "wait 2.1");

		// Zero scale means each inner part was removed once both sides had been clicked.
		Assert.Equal(Vector3.zero, Find("t1inner1").transform.localScale);
		Assert.Equal(Vector3.zero, Find("t1inner2").transform.localScale);
		// quad3 stays at y 0 after its early click, and after the in-order clicks all four sit at
		// y 1.
		Assert.Contains("SHOW quad3 active=true position=(0, 0, 0)", output);
		Assert.All(new[] { "quad1", "quad2", "quad3", "quad4" }, quad => Assert.Equal(1f, Find(quad).transform.position.y));
		var rock = Find("ROCK18");
		// Only the three swings after slot 2 is chosen count, since the first ROCK18 click is
		// without the axe.
		Assert.Equal("breakrock", rock.GetComponent<Animation>().playing);
		Assert.Null(rock.GetComponent<Collider>());
		Assert.Equal(50, Saved()["SCORE"]);
		// The lock takes 0 but not the 2 clicked after it, so it never completes and openfloor2
		// stays at x 0.
		Assert.Contains("number 0 CLICKED", output);
		Assert.DoesNotContain("number 2 CLICKED", output);
		Assert.DoesNotContain("COMPLETE", output);
		Assert.Equal(0f, Find("openfloor2").transform.position.x);
	}
}
