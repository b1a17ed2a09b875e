/*
 * Drives the level1 scene through scripted clicks, presses and waits, then checks the text Run
 * returns, the live objects, the played sounds and the saved fields. The constructor makes a fresh
 * save for each fact, so the scores and flags seen at the end come only from that fact's script.
 * The last fact chains three runs on one save: finishing the level, continuing from the title,
 * then reloading level1 to see what stays.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class Level1Tests
{
	/// <summary>
	/// xUnit builds a new instance for every fact, so each one begins from an empty save.
	/// </summary>
	public Level1Tests() => NewSave();

	/// <summary>From CAM1: to the monolith's spot, take what lies there, choose the key disk in the
	/// inventory, place it, and back.</summary>
	static IEnumerable<string> Place(int monolith, params string[] take) =>
		new[] { "click lith" + monolith, "wait 1.1" }.Concat(take.Select(t => "click " + t)).Concat(new[] {
			"press INVENTORY INVENTORYOPENCLOSE", "press INVENTORY ITEMCLICKED 20", "click lith" + monolith, "click BACK", "wait 1.1" });

	[Fact]
	public void The_story_text_shows_and_a_click_closes_it_and_raises_the_monoliths_with_smoke()
	{
		// The first show captures the story text and the sunk monolith. After the click and 5 s,
		// the second show catches it risen from y -4 to y 0.
		var output = Run("level1", "show", "show monolith1", "wait 1", "press ROOT CLICKANYWHERE", "show", "wait 5", "show monolith1");
		Assert.Contains("TEXT TEXTTEXT: After several days hiking and climbing up this mountain", output);
		Assert.Contains("SHOW monolith1 active=true position=(40, -4, 20)", output);
		Assert.Contains("TEXT TEXTBARTEXT: Click the left and right edges to turn around while standing in the middle.", output);
		Assert.Contains("SHOW monolith1 active=true position=(40, 0, 20)", output);
		Assert.False(Find("NOTE").activeInHierarchy);
		Assert.Equal(5, Engine.Objects().Count(g => g.name == "MONOSMOKE1(Clone)"));
		Assert.Contains("monolithrise", AudioSource.played);
	}

	[Fact]
	public void A_rock_hit_three_times_with_the_axe_breaks_and_scores_50()
	{
		// The first ROCK1 click comes before the axe in slot 2 is chosen, so only the next four
		// are swings. The third swing breaks the rock, and the fourth finds no collider and plays
		// no sound.
		Run("level1", "wait 1", "press ROOT CLICKANYWHERE", "click ROCK1", "press INVENTORY INVENTORYOPENCLOSE",
			"press INVENTORY ITEMCLICKED 2", "click ROCK1", "click ROCK1", "click ROCK1", "click ROCK1");
		var rock = Find("ROCK1").transform;
		Assert.False(rock.Find("rock").gameObject.activeInHierarchy);
		Assert.True(rock.Find("rock_shards").gameObject.activeInHierarchy);
		Assert.Equal(new[] { "axehit", "axehit", "breakrock" }, AudioSource.played.Where(c => c == "axehit" || c == "breakrock"));
		Assert.Equal("breakrock", Find("ROCK1").GetComponent<Animation>().playing);
		Assert.Null(Find("ROCK1").GetComponent<Collider>());
		Assert.Equal(50, Saved()["SCORE"]);
	}

	[Fact]
	public void Five_key_disks_in_the_monoliths_and_the_switch_load_level_2_which_the_title_then_continues()
	{
		// Clicking the switch before any disk is placed gives the "ALL 5 not done yet" line. DISK1
		// is reached through SKULL1's view, and Place picks up DISK4 and DISK3 at monoliths 1 and
		// 3 before placing.
		var output = Run("level1", new[] { "wait 1", "press ROOT CLICKANYWHERE", "wait 5", "click DISK2", "click DISK5",
			"click switch", "click SKULL1", "wait 1.1", "click DISK1", "click BACK", "wait 1.1" }
			.Concat(Place(1, "DISK4")).Concat(Place(2)).Concat(Place(3, "DISK3")).Concat(Place(4)).Concat(Place(5))
			.Concat(new[] { "show diskinplace5", "hover switch", "show OVERTEXT", "click switch", "wait 2.5" }).ToArray());
		Assert.Contains("ALL 5 not done yet", output);
		Assert.Equal(new[] { "SET DISK 1", "SET DISK 2", "SET DISK 3", "SET DISK 4", "SET DISK 5" }, output.Split('\n').Where(l => l.StartsWith("SET DISK")));
		Assert.Contains("SHOW diskinplace5 active=true", output);
		Assert.Contains("text=Perhaps touching this will do something.", output);
		Assert.Contains("THE END IS NIGH", output);
		// Carriage returns are stripped so the pattern holds whatever line ending the output uses.
		Assert.Matches("LEVEL 1 ENDED\n(.*\n)*LOAD level2\n", output.Replace("\r", ""));
		var saved = Saved();
		Assert.Equal((2, 5, 0, 5, 250), (saved["LEVELNUM"], saved["mcounter"], saved["disksgot"], Enumerable.Range(1, 5).Sum(i => saved["m" + i + "done"]), saved["SCORE"]));

		// Starting from the title on the same save must go straight to level2 and keep the score
		// and the monolith count.
		Assert.Contains("LOAD level2", Run("title", "wait 1", "press TITLECONTROL CLICKSTART"));
		Assert.Equal((2, 250, 5), (Saved()["LEVELNUM"], Saved()["SCORE"], Saved()["mcounter"]));

		// Reloading level1 on the finished save shows that the taken disks stay gone and the
		// placed ones stay in place.
		Run("level1", "wait 1");
		Assert.All(new[] { "DISK1", "DISK2", "DISK3", "DISK4", "DISK5" }, disk => Assert.Null(Find(disk)));
		Assert.True(Find("diskinplace3").activeInHierarchy);
	}
}
