using System.Collections.Generic;
using System.Linq;
using Xunit;
using static Play;

public class Level6Tests
{
	public Level6Tests() => NewSave(("muted", 0), ("LEVELNUM", 6));

	/// <summary>The story closed and the ouroboros turned back: tiles 1, 2, 4, 6, 7, 8, 9 start 2, 3,
	/// 1, 2, 3, 2, 1 quarter turns away from home.</summary>
	static IEnumerable<string> Ouroboros() => new[] { "wait 0.5", "press ROOT CLICKANYWHERE" }
		.Concat(new[] { 1, 1, 2, 2, 2, 4, 6, 6, 7, 7, 7, 8, 8, 9 }.SelectMany(n => new[] { "click piece" + n, "wait 0.3" }))
		.Append("wait 6");

	/// <summary>The centre shows a random symbol that changes every 2 s; each 2 s round presses all
	/// five buttons and only the one it shows counts. 60 rounds miss a symbol about once in 10^5 runs.</summary>
	static IEnumerable<string> Pentacle(string button) => Enumerable.Repeat(
		Enumerable.Range(1, 5).Select(n => "click " + button + n).Append("wait 1.667"), 60).SelectMany(r => r).Append("wait 6");

	/// <summary>Up the stairs from CAM1, into the pit, tablet 8 caught while falling, the level's end.</summary>
	static readonly string[] Fall = { "click CAM1HIT7", "wait 2.5", "hover CAM7PIT", "hover CAM7PIT", "show OVERTEXT",
		"click CAM7PIT", "wait 1", "click TABLET8", "wait 8" };

	[Fact]
	public void Ouroboros_opens_the_pit_pentacle_1_raises_the_stairs_and_the_fall_loads_level_7()
	{
		var output = Run("level6", Ouroboros().Concat(new[] { "show quadrant1", "click CAM1HIT2", "wait 1.5" }).Concat(Pentacle("but"))
			.Concat(new[] { "show block5", "click CAM2HIT1", "wait 1.5" }).Concat(Fall).ToArray());
		Assert.Contains("SHOW quadrant1 active=true position=(8, -2, 2)", output);
		Assert.Contains("SHOW block5 active=true position=(10, 1.99, 0)", output);
		Assert.Contains("text=JUMP TO YOUR DOOM!", output);
		Assert.Contains("TABLET COLLECTED", output);
		Assert.Contains("LEVEL 6 ENDED", output);
		Assert.Contains("LOAD level7", output);
		var saved = Saved();
		Assert.Equal(1, saved["piece8got"]);
		Assert.Equal(7, saved["LEVELNUM"]);
	}

	/// <summary>The lock-pick bar sweeps one step a frame; each press lands in its middle band.</summary>
	static string[] Pick(string box, params string[] presses) => new[] { "press INVENTORY INVENTORYOPENCLOSE",
		"press INVENTORY ITEMCLICKED 3", "click " + box }.Concat(presses).Append("press ROOT CLOSELOCKPICKUI").ToArray();

	const string P = "press ROOT CLICKTOPICK";

	[Fact]
	public void With_nine_pieces_the_fall_loads_level_8_and_the_eye_puzzle_pentacle_2_and_the_lock_picks_open_the_rest()
	{
		NewSave(new[] { ("muted", 0), ("LEVELNUM", 6), ("piecesgot", 7) }.Concat(Enumerable.Range(1, 7).Select(n => ("piece" + n + "got", 1))).ToArray());
		var output = Run("level6", Ouroboros().Concat(new[] { "click CAM1HIT2", "wait 1.5" }).Concat(Pentacle("but"))
			.Concat(Pick("BOX7", "wait 0.333", P, P, P, P, "wait 0.667", P, P))
			.Concat(new[] { "click CAM2HIT3", "wait 1.5" })
			.Concat(Pick("BOX8", P, "wait 0.567", P, P, P, "wait 0.533", P, P, P))
			.Concat(new[] { "click 1eye1", "wait 0.2", "click 1eye2", "wait 0.2", "click 1eye4", "wait 6", "show demondoor3",
				"click CAM3HIT4", "wait 1.5", "click TABLET9" })
			.Concat(Pentacle("pbut"))
			.Concat(new[] { "show demondoor1", "click CAM4HIT5", "wait 1.5", "click CAM5HIT1", "wait 1.5" }).Concat(Fall).ToArray());
		Assert.Contains("SHOW demondoor3 active=true position=(0, 7, 0)", output);
		Assert.Contains("SHOW demondoor1 active=true position=(0, 7, 0)", output);
		Assert.Equal(2, Count(output, "LOCK PICKSCALE = 1\n"));
		Assert.Contains("LOAD level8", output);
		var saved = Saved();
		Assert.Equal(new[] { 1, 1, 9, 8 }, new[] { saved["lock7done"], saved["lock8done"], saved["piecesgot"], saved["LEVELNUM"] });
	}
}
